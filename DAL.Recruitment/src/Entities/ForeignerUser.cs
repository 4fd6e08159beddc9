/*
 * A candidate's account on the recruitment site. Offline users are CVs entered by HR; users from a
 * workflow request are flagged IsFromWFRequest.
 */
namespace DAL.Recruitment.Entities;

public partial class ForeignerUser
{
    public int ForeignerUserCode { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
    public string? Email { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string? PhoneNumber { get; set; }
    public string? PersonalPhoto { get; set; }
    public bool IsActive { get; set; }
    public bool IsOffline { get; set; }
    public bool ApproveTermsAndConditions { get; set; }
    public bool IsFromWFRequest { get; set; }
    public int? CountryCode { get; set; }
    public virtual Country Country { get; set; }
}
