/*
 * Adds delegation filters to the QuickSearchDto fields: two user codes and a date range, each
 * nullable.
 */
using SharedKernel.Global.Dto;

namespace Models.Archive;

public class ArcDelegationSearch: QuickSearchDto
{
    public int? SrchUserCode { get; set; }
    public int? SrchDelegatedUserCode { get; set; }
    public DateTime? SrchDelegationDateFrom { get; set; }
    public DateTime? SrchDelegationDateTo { get; set; }

}
