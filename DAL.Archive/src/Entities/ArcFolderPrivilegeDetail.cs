/*
 * One user's own view and edit flags under a group folder privilege, linked to both the user and
 * the parent privilege.
 */
namespace DAL.Archive.Entities;

public partial class ArcFolderPrivilegeDetail
{
    public int FolderPrivilegeDetailCode { get; set; }

    public int FolderPrivilegeCode { get; set; }

    public int UserCode { get; set; }

    public bool ViewFolder { get; set; }

    public bool EditFolder { get; set; }
    public virtual SecurityUser SecurityUserCodeNavigation { get; set; } = null!;

    public virtual ArcFolderPrivilege FolderPrivilegeCodeNavigation { get; set; } = null!;
}
