/*
 * Group-level view and edit rights on one folder, with an AllUsers flag, per-user details in
 * Arc_FolderPrivilegeDetail, navigation to folder and group, and audit data that starts as an
 * empty instance.
 */
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;

namespace Models.Archive;
public class FolderPrivilegeDto
{
    public int? FolderPrivilegeCode { get; set; }
    public int FolderCode { get; set; }
    public int UserGroupCode { get; set; }
    public bool ViewFolder { get; set; }
    public bool EditFolder { get; set; }
    public bool AllUsers { get; set; }
    public virtual CreateModifyDto Audit { get; set; } = new();
    public List<FolderPrivilegeDetailDto> Arc_FolderPrivilegeDetail { get; set; }
    public virtual FolderDto? FolderCodeNavigation { get; set; }
    public virtual SecurityGroup? SecurityGroupNavigation { get; set; }
    public string UserGroupName { get; set; }
    public bool IsSelected { get; set; }

}
