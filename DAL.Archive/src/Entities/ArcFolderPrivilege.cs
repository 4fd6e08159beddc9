/*
 * A group-level grant of view and edit rights on one folder, with an AllUsers flag and audit data.
 * Its per-user detail rows carry their own view and edit flags.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.Archive.Entities;

public partial class ArcFolderPrivilege:IAudit
{
    public int FolderPrivilegeCode { get; set; }

    public int FolderCode { get; set; }

    public int UserGroupCode { get; set; }

    public bool ViewFolder { get; set; }

    public bool EditFolder { get; set; }

    public bool AllUsers { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual ICollection<ArcFolderPrivilegeDetail> Arc_FolderPrivilegeDetail { get; set; }
    public virtual ArcFolder FolderCodeNavigation { get; set; } = null!;
    public virtual SecurityGroup SecurityGroupNavigation { get; set; } = null!;
}
