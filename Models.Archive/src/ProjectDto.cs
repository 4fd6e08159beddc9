using SharedKernel.Global.Dto;

namespace Models.Archive;

/// <summary>
/// Project as added and edited; ProjectCode is null for a new one. The service takes the country
/// and city from the category.
/// </summary>
public class ProjectDto
{
    public int? ProjectCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public bool IsActive { get; set; }
    public int CountryCode { get; set; }
    public int CityCode { get; set; }
    public int CategoryCode { get; set; }
    public CreateModifyDto Audit { get; set; } = default!;
}
