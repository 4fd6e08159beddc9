/*
 * Shows one project document with names in place of the codes that ProjectDocumentByIdDto carries,
 * along with its creation date, note, optional dates and files.
 */
namespace Models.Archive;

/// <summary>
/// Read-only view; the names are in the current language.
/// </summary>
public class ProjectDocumentDetailDto
{
    public int ProjectDocumentCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Description { get; set; }
    public string? DocumentTypeName { get; set; }
    public string? CountryName { get; set; }
    public string? CityName { get; set; }
    public string? CategoryName { get; set; }
    public string? ProjectName { get; set; }
    public DateTime CreationDate { get; set; }
    public string? Note { get; set; }
    /// <summary>
    /// Both dates can be null, since whether a document needs them depends on its type.
    /// </summary>
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public List<ProjectDocumentFileDto>? ProjectDocumentFiles { get; set; }
}
