namespace DAL.Archive.Constants;

public static class Enums
{
    /// <summary>
    /// Sort orders of the folder tree (sortFoldersBy).
    /// </summary>
    public enum SortBy
    {
        FolderNameASC = 1,
        FolderNameDesc = 2,
        FolderModificationDateASC = 3,
        FolderModificationDateDesc = 4
    }
}
