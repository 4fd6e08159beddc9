/*
 * A job opened for recruitment: a position at a work site, typed for choosing e-mail templates.
 */
namespace DAL.Recruitment.Entities;

public partial class RecruitJob
{
    public int RecruitJobCode { get; set; }
    public string PositionCode { get; set; }
    public int WorkSiteCode { get; set; }
    public byte? GenderCode { get; set; }
    public int? GeneralTypeCode { get; set; }
    public int? JobTypeCode { get; set; }
    public int? NewEmployeesRequestCode { get; set; }

    public virtual Position PositionNavigation { get; set; }
    public virtual WorkSite WorkSiteNavigation { get; set; }
}
