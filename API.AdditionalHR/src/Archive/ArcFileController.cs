/*
 * Serves archive file endpoints: storage figures for the calling user, lookup of one file, saving
 * files together with their tags, and deletion. The storage queries take the user from ActionBy,
 * so they accept no user parameter. SaveFile and Delete assign LogData on IArcFileAppService
 * before the mutating call. Every action returns DALTATOException.GetException's response on
 * failure.
 */
using BLL.Archive._IAppServices;
using DAL.Archive;
using Microsoft.AspNetCore.Mvc;
using Models.Archive;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;
using System.Net;

namespace API.AdditionalHR.Controllers.Archive
{
    public class ArcFileController : DALTATOControllerBaseController
    {
        private readonly IArcFileAppService _appService;

        public ArcFileController(
        IArcFileAppService appService,
        IConfiguration configuration,
        IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }


        [HttpGet]
        [Route("GetMaxStorageForUser")]
        public async Task<IActionResult> GetMaxStorageForUser()
        {
            try
            {
                // The user is always taken from ActionBy, never from request input.
                var result = _appService.GetMaxStorageForUser(ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpGet]
        [Route("GetFileSizeForEachUser")]
        public async Task<IActionResult> GetFileSizeForEachUser()
        {
            try
            {
                // Same caller-only pattern as GetMaxStorageForUser, using ActionBy as the sole
                // argument.
                var result = _appService.GetFileSizeForEachUser(ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        /// <summary>
        /// GetById and the two storage queries carry no permission attribute; only SaveFile and
        /// Delete are gated.
        /// </summary>
        [HttpGet]
        [Route("GetById")]
        public async Task<IActionResult> GetById(int id)
        {
            try
            {
                var result = _appService.GetById(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpPost]
        [Route("SaveFile")]
        [DALTATOPermissionAction((int)ArchivePrivileges.FileEdit, (int)ArchivePrivileges.FileAdd)]
        public async Task<IActionResult> SaveFile([FromBody] FileSaveDto saveDto)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Files and tags go to the service as two separate collections taken from the one
                // DTO. The caller and time are passed as plain values rather than as an Audit
                // object, unlike the delegation controller.
                _appService.Save(saveDto.SaveFiles, saveDto.SaveTags, ActionBy, ActionDate);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }


        [DALTATOPermissionAction((int)ArchivePrivileges.FileDelete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }
    }
}
