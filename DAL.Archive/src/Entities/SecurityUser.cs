/*
 * A login account in one security group, with display, language and skin settings. It has optional
 * employee and user type codes, plus storage and security limits. Navigations lead to its
 * delegations, folders and folder privilege details.
 */
using System.Collections.Generic;

namespace DAL.Archive.Entities;

public partial class SecurityUser
{
    public int SecurityUserCode { get; set; }

    public int SecurityGroupCode { get; set; }

    public string UserName { get; set; } = null!;

    /// <summary>
    /// Nullable, so an account can exist with no stored password value.
    /// </summary>
    public string? Password { get; set; }

    public bool IsActive { get; set; }

    public bool IsAdmin { get; set; }

    public string Lang { get; set; } = null!;

    public string Skin { get; set; } = null!;

    public string? Name { get; set; }

    public string? Arabic_Name { get; set; }

    public string? UserImage { get; set; }

    public bool IsEditable { get; set; }

    public string? Email { get; set; }

    public bool RecieveEmailNotifications { get; set; }

    public int? EmployeeCode { get; set; }

    public int? UserTypeCode { get; set; }

    public int? DefaultMenuCode { get; set; }

    public int? MaxStorageSize { get; set; }

    public int SecurityLevel { get; set; }

    public string? SignaturePhoto { get; set; }

    /// <summary>
    /// A nullable bool: null is a third state besides true and false.
    /// </summary>
    public bool? IsFirstLogin { get; set; }

    public virtual ICollection<ArcDelegation> ArcDelegations { get; set; }

    public virtual ICollection<ArcFolder> ArcFolders { get; set; }

    public virtual ICollection<ArcFolderPrivilegeDetail> ArcFolderPrivilegeDetails { get; set; }
}
