/*
 * Project as read back for editing; country and city are left out because they follow from the
 * category.
 */
namespace Models.Archive;

public class ProjectByIdDto
{
    public int ProjectCode { get; set; }
    public string? SerialNo { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public bool IsActive { get; set; }
    public int CategoryCode { get; set; }
}
