/*
 * Project document as read back for editing, with its codes, dates and files. Unlike the edit
 * shape, it has a creation date and no blocked flag or audit data.
 */
namespace Models.Archive;

public class ProjectDocumentByIdDto
{
    public int ProjectDocumentCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Description { get; set; }
    public string? Note { get; set; }
    public int CountryCode { get; set; }
    public int CityCode { get; set; }
    public int CategoryCode { get; set; }
    public int ProjectCode { get; set; }
    public int DocumentTypeCode { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public DateTime CreationDate { get; set; }
    public List<ProjectDocumentFileDto>? ProjectDocumentFiles { get; set; }
}
