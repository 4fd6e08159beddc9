/*
 * Pairs a document type code and name with a Count.
 */
namespace Models.Archive;

public class ArcEmpDocumentTypeCountDto
{
    public int DocumentTypeCode { get; set; }

    public string? DocumentTypeName { get; set; }

    public int Count { get; set; }
}
