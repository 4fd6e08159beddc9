namespace Models.Archive;

/// <summary>
/// The request screen's data plus who asked, when, and whether a decision is awaited.
/// </summary>
public class ApproveDocumentCustomDataDto : RequestDocumentCustomDataDto
{
    public string? UserName { get; set; }
    public DateTime RequestDate { get; set; }
    public DateTime? UploadeDate { get; set; }
    public bool CanApprove { get; set; }
}
