namespace Models.AdditionalHR.Orientations;

/// <summary>
/// One question of an orientation with all of an employee's answers to it.
/// </summary>
public class OrientationQuestionAnswerGroupDto
{
    public int OrientationsQuestionCode { get; set; }
    public int QuestionTypeCode { get; set; }
    public string Question { get; set; }
    public string Arabic_Question { get; set; }
    public List<string> Answers { get; set; }
}
