/*
 * Declares folder access for the archive: a tree listing per user, path and descendant lookups,
 * re-parenting, searches and folder privileges. ArcFolder is a type parameter, while GetFiles and
 * the privilege methods use concrete entity types.
 */
using DAL.Archive.Entities;
using DAL.Archive.Models;

namespace DAL.Archive.IRepositories
{
    public interface IArcFolderRepo<ArcFolder> : IDisposable
    {
        /// <summary>
        /// This returns TreeViewFolderModel items, not folders. Callers may pass null for parentId
        /// or sortFoldersBy.
        /// </summary>
        List<TreeViewFolderModel> GetAll(int userCode, int createdBy, int? parentId, int? sortFoldersBy, bool workByFolderPrivilege);
        int ValidateModel(ArcFolder model);
        string GetFolderNameFullPath(int folderCode);
        List<int> GetFolderCodeChildren(int folderCode, List<int> allChildren = null);

        void Remove(ArcFolder entity);
        ArcFolder GetById(int id);
        void Add(ArcFolder entity);
        void Edit(ArcFolder entity);

        List<ArcFolder> GetFolders(FileSearch fileSearch);

        List<ArcFile> GetFiles(FileSearch fileSearch);
        int ChangeFolderParent(int folderCode, int newParentCode);
        List<ArcFolder> GetByParentID(int parentID);

        List<Entities.ArcFolderPrivilege> GetPrivilegesByFolder(int? folderCode);
        List<Entities.ArcFolderPrivilegeDetail> GetPrivilegeDetailsByGroups(List<int> groupCodeList, int? folderCode);
    }
}
