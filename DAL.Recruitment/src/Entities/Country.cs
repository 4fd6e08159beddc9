/*
 * The ERP's country table (shared with the archive model); CountryKey is the phone prefix shown
 * with a candidate's number.
 */
namespace DAL.Recruitment.Entities;

public partial class Country
{
    public int CountryCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string? CountryKey { get; set; }
}
