namespace Models.Recruitment;

/// <summary>
/// A candidate's profile, the experience for one job, contacts and references.
/// </summary>
public class CandidateDetailDto
{
    public RecruitEmployeeDto RecruitEmployee { get; set; }
    public RecruitEmployeeExperianceDto? EmployeeExperiance { get; set; }
    public List<RecruitEmployeeContactDto> RecruitEmployeeContacts { get; set; }
    public List<RecruitEmployeeReferenceDto> RecruitEmployeeReferences { get; set; }
}
