namespace Models.Archive;

/// <summary>
/// One of the caller's own requests. Statuses are RequestDocomentStatus values; UploadeStatus
/// stays null until files are uploaded.
/// </summary>
public class RequestDocumentGridDto
{
    public int RequestDocumentCode { get; set; }
    public int ProjectDocumentCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Description { get; set; }
    public string? DocumentName { get; set; }
    public string? ProjectName { get; set; }
    public DateTime RequestDate { get; set; }
    public byte RequestStatus { get; set; }
    public byte? UploadeStatus { get; set; }
    public DateTime? UploadeDate { get; set; }
    public bool CanUploadFiles { get; set; }
}
