namespace Models.Archive;

/// <summary>
/// Search row of the documents the user's privilege groups allow.
/// </summary>
public class ProjectDocumentGridDto
{
    public int ProjectDocumentCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Description { get; set; }
    public string? DocumentName { get; set; }
    public string? ProjectName { get; set; }
    public DateTime UploadDate { get; set; }
    public bool IsBlocked { get; set; }
    public bool CanAddRequestEdit { get; set; }
    public bool CanEdit { get; set; }
}
