/*
 * Exposes HTTP endpoints for document approval: a search, saving an approval decision and a lookup
 * of custom data for one request. Each action is a thin wrapper that checks a privilege through
 * DALTATOPermissionAction, delegates to the injected IApproveDocumentAppService and wraps the
 * result with GetOk. Exceptions raised inside the try blocks are converted into a response by
 * DALTATOException.GetException, which is also the only awaited call in the file.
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
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Archive.ArcCompany
{
    public class ApproveDocumentController : DALTATOControllerBaseController
    {
        private readonly IApproveDocumentAppService _appService;

        public ApproveDocumentController(IApproveDocumentAppService appService, Microsoft.Extensions.Configuration.IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #region Actions
        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ApproveDocumentView)]
        [HttpPost]
        [Route("GetAllApproveDocumentSearch")]
        public async Task<IActionResult> GetAllApproveDocumentSearch([FromBody] ArchiveCommonSearchDto search)
        {
            try
            {
                // Unlike the category and tag search actions, the service also receives the
                // caller's ActionBy alongside the criteria.
                var result = _appService.GetAllSearch(search, this.ActionBy);
                return GetOk(result);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ApproveDocumentSave)]
        [HttpPost]
        [Route("SaveApproveRequest")]
        public async Task<IActionResult> SaveApproveRequest(ApproveDocumentDto approveDocument)
        {
            try
            {
                // LogData is set on the service before ApproveRequest so the call carries this
                // request's IP address, user, menu code, Windows user name and auditing flag.
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // The date and user of the decision are passed as separate arguments, not through
                // an Audit DTO as in the other controllers.
                _appService.ApproveRequest(approveDocument, this.ActionDate, this.ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ApproveDocumentView)]
        [HttpGet]
        [Route("GetApproveDocumentCustomData")]
        public async Task<IActionResult> GetApproveDocumentCustomData(int requestDocumentCode)
        {
            try
            {
                // requestDocumentCode is bound from the query string, since the route has no
                // placeholder; if it is absent it binds as 0.
                var request = _appService.GetApproveDocumentCustomData(requestDocumentCode);
                return GetOk(request);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        #endregion
    }
}
