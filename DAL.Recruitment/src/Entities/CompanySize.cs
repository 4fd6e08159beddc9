/*
 * A company size range in employees, shown as "From FromSize To ToSize".
 */
namespace DAL.Recruitment.Entities;

public partial class CompanySize
{
    public int CompanySizeCode { get; set; }
    public int FromSize { get; set; }
    public int ToSize { get; set; }
}
