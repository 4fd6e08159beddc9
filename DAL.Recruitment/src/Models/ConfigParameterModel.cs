namespace DAL.Recruitment.Models;

/// <summary>
/// A row of the ERP's ConfigParameter table (no model maps it; it is read with SQL).
/// </summary>
public class ConfigParameterModel
{
    public string ConfigKey { get; set; }
    public string ConfigValue { get; set; }
}
