namespace Models.Recruitment;

/// <summary>
/// A candidate's application to a recruitment job, with the job's position and work-site names.
/// </summary>
public class ApplyForJobDto
{
    public int ApplyForJobCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int ForeignerUserCode { get; set; }
    public bool IsSubmitted { get; set; }
    public decimal TotalGrade { get; set; }
    public byte? EvaluationStatus { get; set; }
    public bool HaveOffers { get; set; }
    public bool IsHired { get; set; }
    public byte? PassedStages { get; set; }
    public string WorkSiteName { get; set; }
    public string PositionName { get; set; }
    public int? NewEmployeesRequestCode { get; set; }
}
