/*
 * A delegation from DelegatorUserCode to UserCode over a FromDate to ToDate span, with audit data
 * and a link to a security user.
 */
using SharedKernel.Global.Entities;
using System;

namespace DAL.Archive.Entities;

public partial class ArcDelegation:IAudit
{
    public int DelegationId { get; set; }

    public int UserCode { get; set; }

    /// <summary>
    /// Together with UserCode, this names the pair a delegation links.
    /// </summary>
    public int DelegatorUserCode { get; set; }

    /// <summary>
    /// Start of the delegation. It and ToDate both count as active days.
    /// </summary>
    public DateTime FromDate { get; set; }

    public DateTime ToDate { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual SecurityUser SecurityUserNavigation { get; set; }
}
