/*
 * Manages archive folders: listing a user's folders, reading, saving and deleting a folder, and
 * moving a folder under a new parent. It also lists a folder's files and privilege entries and
 * compresses a folder. Requests go straight to IArcFolderAppService, with ActionBy added wherever
 * the service receives the caller. Only SaveFolder, Delete and ChangeFolderParent carry
 * DALTATOPermissionAction, and those three are also the only actions that assign LogData before
 * calling the service. Failures in any action are returned through DALTATOException.GetException.
 */
using BLL.Archive._IAppServices;
using DAL.Archive;
using DAL.Archive.Models;
using Microsoft.AspNetCore.Mvc;
using Models.Archive;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System.Net;
using static BLL.Archive.AppServices.ArcFolderAppService;

namespace API.AdditionalHR.Controllers.Archive
{
    public class ArcFolderController : DALTATOControllerBaseController
    {
        private readonly IArcFolderAppService _appService;

        public ArcFolderController(
          IArcFolderAppService appService,
          IConfiguration configuration,
          IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [HttpGet]
        [Route("GetAllUserFolders")]
        public async Task<IActionResult> GetAllUserFolders(int? userCode, int? createdBy, int? parentId, int? sortFoldersBy)
        {
            try
            {
                // All four filters are nullable and reach the service as null when left out of the
                // query. ActionBy is added as a fifth argument.
                var result = _appService.GetAllUserFolders(userCode, createdBy, parentId, sortFoldersBy, ActionBy);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }


        [HttpGet]
        [Route("GetById")]
        public async Task<IActionResult> GetById(int id)
        {
            try
            {
                // Plain lookup by id with no permission attribute and no caller identity passed.
                var Result = _appService.GetById(id);

                return GetOk(Result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpPost]
        [Route("SaveFolder")]
        [DALTATOPermissionAction((int)ArchivePrivileges.FolderSave)]
        public async Task<IActionResult> SaveFolder(FolderDto value)
        {
            // Each privilege entry is stamped on its own. An entry whose FolderPrivilegeCode has a
            // value, for example 12, gets an Edit audit, while one with null gets a Save audit.
            // This loop runs before the try block, so an exception here bypasses
            // DALTATOException.GetException.
            value.privilegeGroupLst.ForEach(x =>
            {
                x.Audit = x.FolderPrivilegeCode.HasValue ? SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.Edit) : SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.Save);
            });
            try
            {
                _appService.LogData = DAL.Archive.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The privilege entries stamped above travel inside value; the folder itself
                // receives the caller and time as separate arguments.
                _appService.SaveFolder(value, ActionBy, ActionDate);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }


        [DALTATOPermissionAction((int)ArchivePrivileges.FolderDelete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.Archive.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpPost]
        [Route("GetFolderFiles")]
        public async Task<IActionResult> GetFolderFiles(FileSearch fileSearch)
        { 
            try
            {
                // ActionBy is passed together with the search criteria, as in the other
                // caller-dependent queries of this controller.
                var result = _appService.GetFolderFiles(fileSearch, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpGet]
        [Route("GetFolderNameFullPath")]
        public async Task<IActionResult> GetFolderNameFullPath(int folderCode)
        {
            try
            {
                var result = _appService.GetFolderNameFullPath(folderCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        /// <summary>
        /// Both codes arrive as simple parameters on a POST. The move is gated by FolderSave, the
        /// same privilege used for saving a folder.
        /// </summary>
        [HttpPost]
        [Route("ChangeFolderParent")]
        [DALTATOPermissionAction((int)ArchivePrivileges.FolderSave)]
        public async Task<IActionResult> ChangeFolderParent(int folderCode, int newParentCode)
        {
            try
            {
                _appService.LogData = DAL.Archive.LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.ChangeFolderParent(folderCode, newParentCode);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpGet]
        [Route("GetFolderPrivilegeGroup")]
        public async Task<IActionResult> GetFolderPrivilegeGroup(int? folderCode)
        {
            try
            {
                var result = _appService.GetFolderPrivilegeGroup(folderCode, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpPost]
        [Route("GetFolderPrivilegeUser")]
        public async Task<IActionResult> GetFolderPrivilegeUser(FolderPrivilegeRequestSearch folderPrivilegeRequestSearch)
        {
            try
            {
                var result = _appService.GetFolderPrivilegeUser(folderPrivilegeRequestSearch, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpGet]
        [Route("CompressDirectory")]
        public async Task<IActionResult> CompressDirectory(int folderCode)
        {
            try
            {
                // The service result exposes a Success flag and a FilePath.
                var result = await _appService.CompressDirectory(folderCode, ActionBy);
                if (!result.Success)
                {
                    // A failed compression still answers through GetOk, passing
                    // HttpStatusCode.NoContent instead of a path.
                    return GetOk(HttpStatusCode.NoContent);
                }
                return GetOk(result.FilePath);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

    }

}
