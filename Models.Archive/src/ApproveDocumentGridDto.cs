namespace Models.Archive;

/// <summary>
/// A request as the approver sees it; CanApprove is true while the request or its upload waits
/// for a decision.
/// </summary>
public class ApproveDocumentGridDto
{
    public int RequestDocumentCode { get; set; }
    public int ProjectDocumentCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Description { get; set; }
    public string? DocumentName { get; set; }
    public string? ProjectName { get; set; }
    public string? UserName { get; set; }
    public DateTime RequestDate { get; set; }
    public byte RequestStatus { get; set; }
    public byte? UploadeStatus { get; set; }
    public DateTime? UploadeDate { get; set; }
    public bool CanApprove { get; set; }
}
