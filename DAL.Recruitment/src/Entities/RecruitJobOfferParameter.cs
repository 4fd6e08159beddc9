/*
 * An offer parameter chosen for a recruitment job.
 */
namespace DAL.Recruitment.Entities;

public partial class RecruitJobOfferParameter
{
    public int RecruitJobCode { get; set; }
    public int JobOfferParameterCode { get; set; }
    public virtual JobOfferParameter JobOfferParameterNavigation { get; set; }
}
