namespace Models.Recruitment;

/// <summary>
/// A job offer as a workflow request carries it: the candidate's contact and personal data and
/// the offer's parameter values.
/// </summary>
public class WFJobOfferCustomDto
{
    public int? JobOfferCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int? ForeignerUserCode { get; set; }
    public string ForeignerArabic_Name { get; set; }
    public string ForeignerName { get; set; }
    public string ForeignerPhoneNumber { get; set; }
    public string ForeignerEmail { get; set; }
    public List<JobOfferDetailDto> JobOfferDetails { get; set; }
    public DateTime? ActionDate { get; set; }
    public int? ActionBy { get; set; }
    public string IdentityNumber { get; set; }
    public int? NationalityCode { get; set; }
    public int? CountryCode { get; set; }
}
