namespace SharedKernel.Global.Dto;

/// <summary>
/// A row of the ERP client database's Branches table, read with SELECT *.
/// </summary>
public class BranchModel
{
    public int BranchId { get; set; }
    public string BranchName { get; set; }
    public string DCenterFolderName { get; set; }
    public string PayrollServerName { get; set; }
    public string PayrollDataBaseName { get; set; }
    public string LogDatabaseName { get; set; }
}
