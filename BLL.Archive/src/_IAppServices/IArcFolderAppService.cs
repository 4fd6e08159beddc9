/*
 * Contract for the folder tree: listing a user's folders with optional filters and sort order,
 * saving, editing, removing and moving folders, reading paths, files and privilege data, and
 * compressing a folder. CompressResult is a type nested in ArcFolderAppService, reached through
 * the static using.
 */
using DAL.Archive;
using Models.Archive;
using SharedKernel.Archive;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static BLL.Archive.AppServices.ArcFolderAppService;

namespace BLL.Archive._IAppServices
{
    public interface IArcFolderAppService : ILogData
    {
        List<TreeViewFolderModel> GetAllUserFolders(int? userCode, int? createdBy, int? parentId, int? sortFoldersBy, int actionBy);
        void SaveFolder(FolderDto entityModels, int actionBy, DateTime clientDateTime);
        string GetFolderNameFullPath(int folderCode);
        /// <summary>
        /// Besides the folder code it takes an optional list that defaults to null.
        /// </summary>
        List<int> GetFolderCodeChildren(int folderCode, List<int> allChildren = null);
        List<FolderPrivilegeDto> GetFolderPrivilegeByFolderCode(int folderCode);

        void Remove(int id);

        FolderDto GetById(int id);
        void Edit(FolderDto entity, int actionBy, DateTime clientDateTime);

        List<ArcFileDto> GetFolderFiles(DAL.Archive.Models.FileSearch fileSearch, int actionBy);

        void ChangeFolderParent(int folderCode, int newParentCode);

        List<FolderPrivilegeDto> GetFolderPrivilegeGroup(int? folderCode, int actionBy);

        List<FolderPrivilegeDetailDto> GetFolderPrivilegeUser(FolderPrivilegeRequestSearch folderPrivilegeRequestSearch, int actionBy);
        /// <summary>
        /// The only asynchronous member of this contract.
        /// </summary>
        Task<CompressResult> CompressDirectory(int folderCode, int actionBy);


    }
}
