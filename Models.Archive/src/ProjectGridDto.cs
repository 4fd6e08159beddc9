namespace Models.Archive;

/// <summary>
/// Search row; the country, city and category names are in the current language.
/// </summary>
public class ProjectGridDto
{
    public int ProjectCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public bool IsActive { get; set; }
    public string? CountryName { get; set; }
    public string? CityName { get; set; }
    public string? CategoryName { get; set; }
}
