using SharedKernel.Global.Dto;

namespace Models.Archive;

/// <summary>
/// Project document as added and edited; ProjectDocumentCode is null for a new one. Each file's
/// FileName is the uploaded name in the temp folder.
/// </summary>
public class ProjectDocumentDto
{
    public int? ProjectDocumentCode { get; set; }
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
    public bool IsBlocked { get; set; }
    public List<ProjectDocumentFileDto>? ProjectDocumentFiles { get; set; }
    public CreateModifyDto Audit { get; set; } = default!;
}
