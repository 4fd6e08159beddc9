/*
 * A user type with bilingual names, a visibility flag, an optional employee flag and an
 * organisation category code.
 */
namespace DAL.Archive.Entities;

public partial class UserType
{
    public int UserTypeCode { get; set; }

    public string Name { get; set; }

    public string ArabicName { get; set; }

    public bool? HaveEmployee { get; set; }

    public int? OrganizationCategoryCode { get; set; }

    public bool IsVisible { get; set; }
}
