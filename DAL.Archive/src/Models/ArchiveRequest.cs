namespace DAL.Archive.Models;

/// <summary>
/// One row of GetPaginatedArchiveRequests: the columns of Models.Archive.ArcEmpRequestDto plus
/// TotalRecords, the count of all matching rows.
/// </summary>
public class ArchiveRequest
{
    public int EmployeeCode { get; set; }
    public int RequestId { get; set; }
    public int DepartmentApproval { get; set; }
    public int RequestTypeCode { get; set; }
    public DateTime FromDate { get; set; }
    public DateTime ToDate { get; set; }
    public string TypeName { get; set; }
    public string TypeNameAr { get; set; }
    public DateTime? CreationDate { get; set; }
    public string FileName { get; set; }
    public string EmployeeNameEn { get; set; }
    public string EmployeeNameAR { get; set; }
    public string RequestTypeNameEn { get; set; }
    public string RequestTypeNameAR { get; set; }
    public int ArchTypeCode { get; set; }
    public int TotalRecords { get; set; }
}
