/*
 * Filters employee requests by employee, type and date bounds; PagingRequest starts null through
 * default!, so callers must assign it.
 */
using DALTATO.ExtensionMethods.Paging;

namespace Models.Archive;

public class ArcEmpRequestSearch
{
    public int? EmployeeCode { get; set; }
    public int? RequestTypeCode { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public PagingRequest PagingRequest { get; set; } = default!;

}
