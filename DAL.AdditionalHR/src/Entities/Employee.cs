namespace DAL.AdditionalHR.Entities;

/// <summary>
/// The few columns of the ERP's Employees table the orientation reads.
/// </summary>
public class Employee
{
    public int EmployeeCode { get; set; }
    public string Name { get; set; }
    public string ArabicName { get; set; }
    public DateTime? HiringDate { get; set; }
    public byte? Active { get; set; }
}
