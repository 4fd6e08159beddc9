/*
 * Flat row for a delegation grid, putting user names beside their codes; both dates are nullable,
 * so a row may carry neither.
 */
namespace Models.Archive;
public class ArcDelegationGridDto
{
    public int DelegationId { get; set; }
    public int UserCode { get; set; }
    public string UserName { get; set; } = default!;
    public int DelegatorUserCode { get; set; }
    public string DelegationName { get; set; } = default!;
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
}
