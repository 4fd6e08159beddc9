/*
 * A candidate's application to a recruitment job, its evaluation and the AI reading of the CV.
 */
namespace DAL.Recruitment.Entities;

public partial class ApplyForJob
{
    public int ApplyForJobCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int ForeignerUserCode { get; set; }
    public bool IsSubmitted { get; set; }
    public decimal? TotalGrade { get; set; }
    public byte? EvaluationStatus { get; set; }
    public bool HaveOffers { get; set; }
    public bool IsHired { get; set; }
    public byte? PassedStages { get; set; }
    public string? SmurmyCV { get; set; }
    public byte? AiApprovalStatus { get; set; }
    public double? MatchjobPercentage { get; set; }

    public virtual RecruitJob RecruitJobNavigation { get; set; }
    public virtual ForeignerUser ForeignerUserNavigation { get; set; }
}
