/*
 * Where a recruitment job is worked: a country.
 */
namespace DAL.Recruitment.Entities;

public partial class WorkSite
{
    public int WorkSiteCode { get; set; }
    public int CountryCode { get; set; }
    public virtual Country CountryNavigation { get; set; }
}
