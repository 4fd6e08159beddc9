using SharedKernel.Global.Dto;

namespace Models.Archive;

/// <summary>
/// Category as added and edited; CategoryCode is null for a new one.
/// </summary>
public class CategoryDto
{
    public int? CategoryCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public bool IsActive { get; set; }
    public int CountryCode { get; set; }
    public int CityCode { get; set; }
    public CreateModifyDto Audit { get; set; } = default!;
}
