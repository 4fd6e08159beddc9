/*
 * The ERP's menu table (shared with the archive model): names for the audit log.
 */
namespace DAL.Recruitment.Entities;

public partial class SystemMenu
{
    public int SystemMenuCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}
