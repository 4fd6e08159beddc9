namespace Models.Recruitment;

/// <summary>
/// A job offer to a candidate with its parameter values, plus the form data around it (e-mail
/// template, candidate and job names, what the screen may show).
/// </summary>
public class JobOfferDto
{
    public int? JobOfferCode { get; set; }
    public int ForeignerUserCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int SerialNumber { get; set; }
    public int LastOfferId { get; set; }
    public byte? OfferStatus { get; set; }
    public int? CreatedBy { get; set; }
    public string CreatedByName { get; set; }
    public DateTime? CreationDate { get; set; }
    public string CreationDateHijri { get; set; }
    public string OfferFileName { get; set; }
    public string OfferSignatureFileName { get; set; }
    public List<JobOfferDetailDto> JobOfferDetails { get; set; }
    public string EmailSubject { get; set; }
    public string EmailContent { get; set; }
    public string CandidateName { get; set; }
    public string CandidateEmail { get; set; }
    public string RecruitJobName { get; set; }
    public bool IsViewDetails { get; set; }
    public bool IsEdit { get; set; }
    public bool IsAddingJObOfferRequest { get; set; }
}
