namespace DAL.AdditionalHR.Entities;

/// <summary>
/// A question of an orientation; QuestionTypeCode groups the questions.
/// </summary>
public class OrientationsQuestion
{
    public int OrientationsQuestionCode { get; set; }
    public int OrientationCode { get; set; }
    public int QuestionTypeCode { get; set; }
    public string Question { get; set; }
    public string Arabic_Question { get; set; }
}
