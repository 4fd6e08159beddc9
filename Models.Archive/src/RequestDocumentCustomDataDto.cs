namespace Models.Archive;

/// <summary>
/// What the upload screen of one request shows: the document, its current (active) files and
/// the files uploaded for the request. UsersFilesClassify is the UsersFilesClassifyEnum value of
/// the screen.
/// </summary>
public class RequestDocumentCustomDataDto
{
    public int RequestDocumentCode { get; set; }
    public int ProjectDocumentCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Description { get; set; }
    public string? DocumentTypeName { get; set; }
    public string? ProjectName { get; set; }
    public bool AllowMultipleFileUploads { get; set; }
    public byte RequestStatus { get; set; }
    public byte? UploadeStatus { get; set; }
    public byte UsersFilesClassify { get; set; }
    public List<RequestDocumentFileDto> DocumentFiles { get; set; } = new List<RequestDocumentFileDto>();
    public List<RequestDocumentFileDto> RequestFiles { get; set; } = new List<RequestDocumentFileDto>();
}
