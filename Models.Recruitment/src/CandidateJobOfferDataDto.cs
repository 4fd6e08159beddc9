namespace Models.Recruitment;

/// <summary>
/// Names shown on a new offer and the serial number the offer gets.
/// </summary>
public class CandidateJobOfferDataDto
{
    public string RecruitJobName { get; set; }
    public string CandidateName { get; set; }
    public string CandidateEmail { get; set; }
    public int MaxSerialNumber { get; set; }
}
