/*
 * Flattened row for listing employee documents, putting type and employee names beside their
 * codes; unlike ArcEmpDocumentDto, DocumentCode here is non-nullable.
 */
namespace Models.Archive;

public class ArcEmpDocumentGridDto
{
    public int DocumentTypeCode { get; set; }

    public string? DocumentTypeName { get; set; }

    public string? EmployeeName { get; set; }

    public int EmployeeCode { get; set; }

    public int DocumentCode { get; set; }

    public string? FileName { get; set; }

    public string? FileExtension { get; set; }

    public string? FileDescription { get; set; }
}
