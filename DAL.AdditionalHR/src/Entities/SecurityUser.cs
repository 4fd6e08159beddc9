namespace DAL.AdditionalHR.Entities;

/// <summary>
/// The ERP user's names, read for the audit log.
/// </summary>
public class SecurityUser
{
    public int SecurityUserCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}
