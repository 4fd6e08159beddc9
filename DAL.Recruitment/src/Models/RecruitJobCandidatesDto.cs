namespace DAL.Recruitment.Models;

/// <summary>
/// A candidate who applied for a recruitment job, as listed for making offers.
/// </summary>
public class RecruitJobCandidatesDto
{
    public int ApplyForJobCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int ForeignerUserCode { get; set; }
    public string CandidateName { get; set; }
    public string Email { get; set; }
    public string PhoneNumber { get; set; }
    public decimal TotalGrade { get; set; }
    public bool HaveOffers { get; set; }
    public bool IsHired { get; set; }
}
