namespace DAL.Archive.Models;

/// <summary>
/// Filters of a folder's content search. UserCode, CreatedBy, UserGroupCode and
/// WorkByFolderPrivilege are set by the service; createdByUserId is the caller's creator filter.
/// </summary>
public class FileSearch
{
    public int UserCode { get; set; }
    public int CreatedBy { get; set; }
    public int? createdByUserId { get; set; }
    public int UserGroupCode { get; set; }
    public bool WorkByFolderPrivilege { get; set; }
    public int? FolderCode { get; set; }
    public string FileName { get; set; }
    public int? FileSerial { get; set; }
    public DateTime? FromFileDate { get; set; }
    public DateTime? ToFileDate { get; set; }
    public List<int> FileTagesCodes { get; set; }
}
