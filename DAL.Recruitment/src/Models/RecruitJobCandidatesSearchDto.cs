using DALTATO.ExtensionMethods.Paging;

namespace DAL.Recruitment.Models;

/// <summary>
/// Search for the applications to one recruitment job (RecruitJobCode) or of one candidate
/// (ForeignerUserCode); a filter without a value is not applied.
/// </summary>
public class RecruitJobCandidatesSearchDto
{
    public int? RecruitJobCode { get; set; }
    public int? ForeignerUserCode { get; set; }
    public PagingRequest PagingRequest { get; set; }
}
