/*
 * One work experience of a candidate. RecruitJobCode is set when the experience was entered while
 * applying for that job (the general question); CV bank entries have none.
 */
namespace DAL.Recruitment.Entities;

public partial class RecruitEmployeeExperiance
{
    public int RecruitEmployeeExperianceCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public int? RecruitJobCode { get; set; }
    public string? PositionCode { get; set; }
    public int? CompanyDomainCode { get; set; }
    public int? CompanySizeCode { get; set; }
    public string? CompanyName { get; set; }
    public string? JobDescription { get; set; }
    public bool TillNow { get; set; }
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    public bool IsHotel { get; set; }
    public string? Area { get; set; }
    public decimal? PreviousSalary { get; set; }
    public string? JobName { get; set; }
    public string? RoomNumber { get; set; }
    public decimal? AverageServiceAllowance { get; set; }

    public virtual Position PositionCodeNavigation { get; set; }
    public virtual CompanyDomain CompanyDomainCodeNavigation { get; set; }
    public virtual CompanySize CompanySizeCodeNavigation { get; set; }
}
