/*
 * A security group with bilingual names, editable and default flags and an optional password
 * policy code. It lists the privilege groups and folder privileges granted to it.
 */
using System.Collections.Generic;

namespace DAL.Archive.Entities;

public partial class SecurityGroup
{
    public int SecurityGroupCode { get; set; }

    public string Name { get; set; } = null!;

    public string Arabic_Name { get; set; } = null!;

    public bool IsEditable { get; set; }

    public bool IsDefault { get; set; }

    public int? PasswordPolicyCode { get; set; }

    public virtual ICollection<PrivilegeGroup> PrivilegeGroups { get; set; }
    public virtual ICollection<ArcFolderPrivilege> FolderPrivileges { get; set; }
}
