/*
 * Per-user view and edit rights under a group privilege entry linked by FolderPrivilegeCode, with
 * display names and an IsSelected flag.
 */
namespace Models.Archive;

public class FolderPrivilegeDetailDto
{
    public int? FolderPrivilegeDetailCode { get; set; }
    public int FolderPrivilegeCode { get; set; }
    public int UserCode { get; set; }
    public bool ViewFolder { get; set; }
    public bool EditFolder { get; set; }
    public string? UserName { get; set; }
    public string? GroupUserName { get; set; }
    public int UserGroupCode { get; set; }
    public bool IsSelected { get; set; }
}
