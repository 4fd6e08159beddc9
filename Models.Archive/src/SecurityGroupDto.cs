/*
 * Security group with English and Arabic names, edit and default flags, and an optional password
 * policy code.
 */
namespace Models.Archive;

public class SecurityGroupDto
{
    public int SecurityGroupCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public bool IsEditable { get; set; }
    public bool IsDefault { get; set; }
    public int? PasswordPolicyCode { get; set; }
}
