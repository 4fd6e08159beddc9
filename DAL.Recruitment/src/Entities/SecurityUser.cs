/*
 * The ERP's user table (shared with the archive model): only the names are read here.
 */
namespace DAL.Recruitment.Entities;

public partial class SecurityUser
{
    public int SecurityUserCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}
