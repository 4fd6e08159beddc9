namespace Models.Archive;

/// <summary>
/// The files a requester uploads for an approved request; they replace the document's files
/// once the upload is approved.
/// </summary>
public class RequestDocumentSaveDto
{
    public int RequestDocumentCode { get; set; }
    public List<RequestDocumentFileDto> RequestDocumentFiles { get; set; } = new List<RequestDocumentFileDto>();
}
