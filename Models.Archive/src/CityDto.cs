/*
 * City with English and Arabic names, linked to its country by code and navigation.
 */
namespace Models.Archive;

public class CityDto
{
    public int? CityCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public int CountryCode { get; set; }
    public virtual CountryDto Country { get; set; } = default!;
}
