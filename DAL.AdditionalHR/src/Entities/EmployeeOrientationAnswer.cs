namespace DAL.AdditionalHR.Entities;

/// <summary>
/// One answer of an employee to an orientation question; a question may have several.
/// </summary>
public class EmployeeOrientationAnswer
{
    public int EmployeeOrientationAnswerCode { get; set; }
    public int EmployeeOrientationCode { get; set; }
    public int OrientationsQuestionCode { get; set; }
    public string Answer { get; set; }

    public virtual EmployeeOrientation EmployeeOrientationNavigation { get; set; }
    public virtual OrientationsQuestion OrientationsQuestionNavigation { get; set; }
}
