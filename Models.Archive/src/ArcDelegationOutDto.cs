/*
 * Returned delegation shape without audit or navigation data; DelegationId is nullable here.
 */
namespace Models.Archive;

public class ArcDelegationOutDto
{
    public int? DelegationId { get; set; }
    public int UserCode { get; set; }
    public int DelegatorUserCode { get; set; }
    public DateTime FromDate { get; set; }
    public DateTime ToDate { get; set; }

}
