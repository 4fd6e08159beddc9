/*
 * User type with English and Arabic names, an optional HaveEmployee flag and organization category
 * code, and a visibility flag.
 */
namespace Models.Archive;

public class UserTypeDto
{
    public int UserTypeCode { get; set; }
    public string? Name { get; set; }
    public string? ArabicName { get; set; }
    public bool? HaveEmployee { get; set; }
    public int? OrganizationCategoryCode { get; set; }
    public bool IsVisible { get; set; }
}
