/*
 * Security user code with user name and English and Arabic names.
 */
namespace Models.Archive;

public class SecurityUserDto
{
    public int SecurityUserCode { get; set; }
    public string? UserName { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
}
