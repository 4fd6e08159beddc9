/*
 * Holds a stored delegation pairing UserCode with DelegatorUserCode over a FromDate to ToDate
 * span, plus audit data and the linked security user.
 */
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;

namespace Models.Archive;

public class ArcDelegationDto
{
    public int DelegationId { get; set; }
    public int UserCode { get; set; }
    public int DelegatorUserCode { get; set; }
    public DateTime FromDate { get; set; }
    public DateTime ToDate { get; set; }
    public virtual CreateModifyDto Audit { get; set; } = default!;
    public virtual SecurityUser SecurityUserNavigation { get; set; } = default!;
}
