using DALTATO.ExtensionMethods.Paging;

namespace DAL.Archive.Models;

/// <summary>
/// Parameters of GetPaginatedArchiveRequests, mapped from Models.Archive.ArcEmpRequestSearch by name.
/// </summary>
public class EmpRequestSearchModel
{
    public int? EmployeeCode { get; set; }
    public int? RequestTypeCode { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public PagingRequest PagingRequest { get; set; }
}
