/*
 * Privilege lookup filter by optional group codes and folder code.
 */
namespace Models.Archive;

public class FolderPrivilegeRequestSearch
{
    public List<int>? GroupCodeList { get; set; }
    public int? FolderCode { get; set; }
}
