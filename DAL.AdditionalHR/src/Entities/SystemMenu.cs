namespace DAL.AdditionalHR.Entities;

/// <summary>
/// The ERP menu entry's names, read for the audit log.
/// </summary>
public class SystemMenu
{
    public int SystemMenuCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}
