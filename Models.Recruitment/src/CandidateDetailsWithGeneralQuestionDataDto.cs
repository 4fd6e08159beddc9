namespace Models.Recruitment;

/// <summary>
/// A candidate's profile and the experience entered for one job (the general question).
/// </summary>
public class CandidateDetailsWithGeneralQuestionDataDto
{
    public RecruitEmployeeDto RecruitEmployee { get; set; }
    public RecruitEmployeeExperianceDto? EmployeeExperiance { get; set; }
}
