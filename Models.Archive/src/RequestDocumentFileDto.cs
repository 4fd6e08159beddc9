namespace Models.Archive;

/// <summary>
/// A file sent with a document request. On save, FileName is the name of the upload in the
/// user's temp folder; when read back, FileName is the stored name and FileDescription the
/// original one, as for ProjectDocumentFileDto.
/// </summary>
public class RequestDocumentFileDto
{
    public int? ProjectDocumentFileCode { get; set; }
    public int ProjectDocumentCode { get; set; }
    public string? FileName { get; set; }
    public string? FileDescription { get; set; }
    public string? Extention { get; set; }
    public int? RequestDocumentCode { get; set; }
    public bool IsActive { get; set; }
}
