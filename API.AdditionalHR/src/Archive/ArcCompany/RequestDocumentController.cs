/*
 * Exposes search, file saving and custom-data lookup for request documents through one injected
 * service. Each action returns through GetOk and converts exceptions with
 * DALTATOException.GetException. Search and save pass the caller's ActionBy to the service, so
 * their results or writes can depend on the current user. The save action also assigns LogData
 * before it calls the service.
 */
using BLL.Archive._IAppServices;
using DAL.Archive;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using SharedKernel.Global.Exceptions;
using System;
using System.Threading.Tasks;
using SharedKernel.Global.Filters;
using System.Net;
using Microsoft.Extensions.Configuration;
using API.AdditionalHR.RequestHelpers;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using DAL.Archive.Models;

namespace API.AdditionalHR.Controllers.Archive.ArcCompany
{
    public class RequestDocumentController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Single service behind all three actions; only the save action sets its LogData.
        /// </summary>
        private readonly IRequestDocumentAppService _appService;

        public RequestDocumentController(
            IRequestDocumentAppService appService,
            IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.RequestDocumentView)]
        [HttpPost]
        [Route("GetAllRequestDocumentSearch")]
        public async Task<IActionResult> GetAllRequestDocumentSearch([FromBody] ArchiveCommonSearchDto search)
        {
            try
            {
                // The service receives the caller identity along with the filter, so the grid may
                // depend on who asks.
                var modelsGrid = _appService.GetAllSearch(search, ActionBy);
                return GetOk(modelsGrid);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.RequestDocumentSave)]
        [HttpPost]
        [Route("SaveRequestDocumentFiles")]
        public async Task<IActionResult> SaveRequestDocumentFiles([FromBody] Models.Archive.RequestDocumentSaveDto requestDocument)
        {
            try
            {
                // Must be assigned before SaveRequestFiles so that call runs with this request's
                // IP address, user, menu code and auditing flag.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.SaveRequestFiles(requestDocument, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        /// <summary>
        /// The lookup needs only the view privilege. The route has no placeholder, so
        /// requestDocumentCode is not bound from the path.
        /// </summary>
        [DALTATOPermissionAction((int)ArchivePrivileges.RequestDocumentView)]
        [HttpGet]
        [Route("GetRequestDocumentCustomData")]
        public async Task<IActionResult> GetRequestDocumentCustomData(int requestDocumentCode)
        {
            try
            {
                var result = _appService.GetRequestDocumentCustomData(requestDocumentCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
    }
}
