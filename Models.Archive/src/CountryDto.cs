/*
 * Country with nullable code and English and Arabic names.
 */
namespace Models.Archive;

public class CountryDto
{
    public int? CountryCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
}
