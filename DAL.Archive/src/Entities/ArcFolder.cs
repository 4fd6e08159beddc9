/*
 * A folder in a tree: ParentID points to the parent, which is null for a top-level folder, and
 * InverseParents holds the child folders. Each folder belongs to a user, holds files and carries
 * group privilege entries.
 */
using System;
using System.Collections.Generic;

namespace DAL.Archive.Entities;

public partial class ArcFolder
{

    public int FolderCode { get; set; }

    public string FolderName { get; set; } = null!;

    public int? ParentID { get; set; }

    public int UserCode { get; set; }

    public DateTime? CreationDate { get; set; }

    public string? CreationDateHijri { get; set; }

    public DateTime? ModificationDate { get; set; }

    public string? ModificationDateHijri { get; set; }

    public int CreatedBy { get; set; }
    public virtual SecurityUser SecurityUserNavigation { get; set; }
    /// <summary>
    /// These collections start empty, so a new folder can take files, children or privileges with
    /// no null check.
    /// </summary>
    public virtual ICollection<ArcFile> ArcFiles { get; set; } = new List<ArcFile>();

    public virtual ICollection<ArcFolder> InverseParents { get; set; } = new List<ArcFolder>();

    public virtual ICollection<ArcFolderPrivilege> privilegeGroupLst { get; set; } = new List<ArcFolderPrivilege>();

    public virtual ArcFolder? ParentNavigation { get; set; }
}
