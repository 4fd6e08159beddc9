/*
 * A contact (phone, e-mail, ...) of a candidate; IsDefault marks the main one.
 */
namespace DAL.Recruitment.Entities;

public partial class RecruitEmployeeContact
{
    public int RecruitEmployeeContactCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public int ContactTypeCode { get; set; }
    public string ContactValue { get; set; }
    public bool IsDefault { get; set; }
    public virtual ContactType ContactTypeNavigation { get; set; }
}
