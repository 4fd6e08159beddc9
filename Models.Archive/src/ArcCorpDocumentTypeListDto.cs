/*
 * Lookup entry of a document type, carrying its upload and date flags along with its names.
 */
namespace Models.Archive;

public class ArcCorpDocumentTypeListDto
{
    public int DocumentTypeCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public bool AllowMultipleFileUploads { get; set; }
    public bool StartAndEndDate { get; set; }
}
