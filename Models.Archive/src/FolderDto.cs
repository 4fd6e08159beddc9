/*
 * Folder in a tree: ParentID and ParentNavigation point up, InverseParents holds children, and
 * ArcFiles holds contents. Group and user privilege lists come along, and every collection starts
 * empty so it is non-null on a new instance. Creation and modification dates come as DateTime
 * values and as Hijri strings.
 */
namespace Models.Archive;

public class FolderDto
{
    public int? FolderCode { get; set; }
    public string? FolderName { get; set; }
    public int? ParentID { get; set; }
    public int? UserCode { get; set; }
    public DateTime? CreationDate { get; set; }
    public string? CreationDateHijri { get; set; }
    public DateTime? ModificationDate { get; set; }
    public string? ModificationDateHijri { get; set; }
    public int? CreatedBy { get; set; }    
    public virtual SecurityUserDto? SecurityUserNavigation { get; set; }
    public virtual FolderDto? ParentNavigation { get; set; }
    public virtual ICollection<ArcFileDto> ArcFiles { get; set; } = new List<ArcFileDto>();
    public virtual ICollection<FolderDto> InverseParents { get; set; } = new List<FolderDto>();
    public List<FolderPrivilegeDto> privilegeGroupLst { get; set; } = new List<FolderPrivilegeDto>();
    public List<FolderPrivilegeDetailDto> privilegeUserLst { get; set; } = new List<FolderPrivilegeDetailDto>();
    public bool AddFolderPrivilege { get; set; }
}
