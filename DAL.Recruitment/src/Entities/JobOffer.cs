/*
 * An offer made to a candidate for a recruitment job, numbered per candidate and job, with its
 * parameter values and an optional offer file and signed file.
 */
using System.Collections.Generic;

namespace DAL.Recruitment.Entities;

public partial class JobOffer
{
    public int JobOfferCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int ForeignerUserCode { get; set; }
    public int SerialNumber { get; set; }
    public byte OfferStatus { get; set; }
    public bool SendEmail { get; set; }
    public int? CreatedBy { get; set; }
    public DateTime? CreationDate { get; set; }
    public string? CreationDateHijri { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }
    public string? ModificationDateHijri { get; set; }
    public string? OfferFileName { get; set; }
    public string? OfferSignatureFileName { get; set; }

    public virtual ForeignerUser ForeignerUserNavigation { get; set; }
    public virtual ICollection<JobOfferDetail> JobOfferDetails { get; set; }
}
