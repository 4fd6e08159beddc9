/*
 * A person who can vouch for a candidate.
 */
namespace DAL.Recruitment.Entities;

public partial class RecruitEmployeeReference
{
    public int RecruitEmployeeReferenceCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string ReferenceName { get; set; }
    public string? PhoneNumber { get; set; }
    public string? JobDescription { get; set; }
    public string? Email { get; set; }
}
