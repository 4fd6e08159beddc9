namespace Models.AdditionalHR.Orientations;

/// <summary>
/// A question of an orientation; checked by OrientationsQuestionValidator. A null or 0 code adds.
/// </summary>
public class OrientationsQuestionDto
{
    public int? OrientationsQuestionCode { get; set; }
    public int OrientationCode { get; set; }
    public int QuestionTypeCode { get; set; }
    public string Question { get; set; }
    public string Arabic_Question { get; set; }
}
