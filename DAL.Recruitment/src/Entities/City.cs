/*
 * The ERP's city table (shared with the archive model).
 */
namespace DAL.Recruitment.Entities;

public partial class City
{
    public int CityCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public int CountryCode { get; set; }
}
