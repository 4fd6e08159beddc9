namespace Models.Archive;

/// <summary>
/// List row; the country and city names are in the current language.
/// </summary>
public class CategoryCustomListDto
{
    public int CategoryCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public string? CountryName { get; set; }
    public string? CityName { get; set; }
}
