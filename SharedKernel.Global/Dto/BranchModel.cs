namespace SharedKernel.Global.Dto;

/// <summary>
/// A row of the ERP client database's Branches table, read with SELECT *; only the columns the
/// modules read are kept.
/// </summary>
public class BranchModel
{
    public string DCenterFolderName { get; set; }
    public string PayrollServerName { get; set; }
    public string PayrollDataBaseName { get; set; }
    public string LogDatabaseName { get; set; }
}
