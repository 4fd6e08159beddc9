namespace Models.Recruitment;

/// <summary>
/// An offer parameter chosen for a recruitment job; StepNumber is its display order.
/// </summary>
public class RecruitJobOfferParameterDto
{
    public int JobOfferParameterCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public int ParameterType { get; set; }
    public int? StepNumber { get; set; }
}
