/*
 * Data shapes for delegations: the save shape carries the user pair and date range, and the read,
 * grid and search shapes build on it or on the shared quick-search base.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.JqGrid;

namespace Models.Archive;

public class ArcDelegationSaveDto
{
    /// <summary>
    /// Null for a new record, in which case the service's overlap check compares against every row.
    /// </summary>
    public int? DelegationId { get; set; }

    public int UserCode { get; set; }

    public int DelegatorUserCode { get; set; }

    public DateTime FromDate { get; set; }

    public DateTime ToDate { get; set; }
}

public class ArcDelegationOutDto : ArcDelegationSaveDto
{
}

public class ArcDelegationGridDto : ArcDelegationSaveDto, IGridRowData
{
    public string UserName { get; set; }

    public string DelegationName { get; set; }

    public GridRowDto GridRowDto { get; set; }
}

public class ArcDelegationSearch : QuickSearchDto
{
    public int? SrchUserCode { get; set; }
    public int? SrchDelegatedUserCode { get; set; }
    public DateTime? SrchDelegationDateFrom { get; set; }
    public DateTime? SrchDelegationDateTo { get; set; }
    public IEnumerable<SelectListItem>? SrchUserList { get; set; }
}
