namespace Models.AdditionalHR.Orientations;

/// <summary>
/// An employee with his orientation, if he has one (EmployeeOrientationCode null otherwise).
/// </summary>
public class EmployeeOrientationDto
{
    public int? EmployeeOrientationCode { get; set; }
    public int EmployeeCode { get; set; }
    public string EmployeeName { get; set; }
    public string EmployeeArabicName { get; set; }
    public DateTime? HiringDate { get; set; }
    public int? OrientationCode { get; set; }
    public string OrientationName { get; set; }
    public string OrientationArabicName { get; set; }
    public bool IsClosed { get; set; }
}
