using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;

namespace Models.Archive;

public class ArcDelegationSaveDto
{
    /// <summary>
    /// Input checked by ArcDelegationValidator; DelegationId is nullable, unlike the stored
    /// delegation's id. Null for a new row. When set, the duplicate check skips the row with this id.
    /// </summary>
    public int? DelegationId { get; set; }
    public int UserCode { get; set; }
    public int DelegatorUserCode { get; set; }
    public DateTime FromDate { get; set; }
    public DateTime ToDate { get; set; }
    public virtual CreateModifyDto Audit { get; set; } = default!;
}
