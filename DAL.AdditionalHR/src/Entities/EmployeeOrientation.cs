namespace DAL.AdditionalHR.Entities;

/// <summary>
/// An employee's run through an orientation; IsClosed once the employee has finished it.
/// </summary>
public class EmployeeOrientation
{
    public int EmployeeOrientationCode { get; set; }
    public int EmployeeCode { get; set; }
    public int OrientationCode { get; set; }
    public bool IsClosed { get; set; }

    public virtual Orientation OrientationNavigation { get; set; }
}
