namespace Models.Recruitment;

/// <summary>
/// A recruitment job's types (they choose the offer e-mail template) and its offer parameters.
/// </summary>
public class RecruitJobDto
{
    public int RecruitJobCode { get; set; }
    public int? GeneralTypeCode { get; set; }
    public int? JobTypeCode { get; set; }
    public List<RecruitJobOfferParameterDto> RecruitJobOfferParameters { get; set; }
}
