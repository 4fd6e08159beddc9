/*
 * Links a security user to an employee code, with a location byte and a FullOption flag.
 */
namespace DAL.Archive.Entities;

public partial class SecurityUserEmployee
{
    public int SecurityUserEmployeeCode { get; set; }

    public int SecurityUserCode { get; set; }

    public int EmployeeCode { get; set; }

    public byte LocationCode { get; set; }

    public bool FullOption { get; set; }
}
