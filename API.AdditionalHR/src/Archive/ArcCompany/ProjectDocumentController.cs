/*
 * Serves project documents over HTTP by passing each request to one of two injected services and
 * wrapping the result with GetOk. Reads go straight to IProjectDocumentAppService and return what
 * it gives back. Writes first set LogData on the service that will do the work, then call it with
 * the caller's identity, so the LogData property acts as per-request state that has to be set
 * before each write call. Most lookup lists pass ActionBy so the service can filter them to the
 * caller. Only AddRequestProjectDocument uses the request service.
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
using SharedKernel.Global.Dto;
using Models.Archive;
using API.AdditionalHR.RequestHelpers;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using DAL.Archive.Models;

namespace API.AdditionalHR.Controllers.Archive.ArcCompany
{
    /// <summary>
    /// Handles project documents, the lookup lists a user picks from when filing one, and requests
    /// for a document. Errors are handled the same way as in ProjectController.
    /// </summary>
    public class ProjectDocumentController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Used by every action except AddRequestProjectDocument. Its LogData is overwritten at the
        /// start of each Put, Post and Delete, so a write call made without setting it first would
        /// log whatever an earlier assignment left there.
        /// </summary>
        private readonly IProjectDocumentAppService _appService;
        /// <summary>
        /// Holds the same interface that RequestDocumentController uses to search requests and save
        /// reply files. Here it only adds new requests.
        /// </summary>
        private readonly IRequestDocumentAppService _appRequestDocService;

        public ProjectDocumentController(
            IProjectDocumentAppService appService,
            IRequestDocumentAppService appRequestDocService,
            IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
            _appRequestDocService = appRequestDocService;
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectDocumentEdit)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // The entity goes to GetOk exactly as GetById returns it, and no caller identity
                // is passed. Because this needs the edit permission rather than the view
                // permission, a user who can only search cannot load a single document.
                var entity = _appService.GetById(id);
                return GetOk(entity);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        /// <summary>
        /// Reading and editing share permission 9072. Create needs 9071, delete 9073 and search
        /// 9070.
        /// </summary>
        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectDocumentEdit)]
        [HttpPut]
        public async Task<IActionResult> Put(ProjectDocumentDto value)
        {
            // The edit stamp is set before the service call. Post uses FilledAll instead, so each
            // operation keeps its own fill option.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.FilledOnEdited);
            try
            {
                // This must come before Edit so the change is logged with this caller's IP, user,
                // menu and Windows name.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Unlike projects, add and edit also receive ActionBy, so the service gets the
                // acting user as well as the log data.
                _appService.Edit(value, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectDocumentAdd)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] ProjectDocumentDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.FilledAll);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The document's Audit, the LogData and ActionBy all name the same user, taken
                // from the base controller.
                _appService.Add(value, ActionBy);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectDocumentDelete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Delete receives only an id, so there is no Audit stamp to fill, and LogData is
                // the only record of who removed the document.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectDocumentView)]
        [HttpPost]
        [Route("GetAllProjectDocumentSearch")]
        public async Task<IActionResult> GetAllProjectDocumentSearch([FromBody] ArchiveCommonSearchDto search)
        {
            try
            {
                // ActionBy is passed so the results are worked out for the calling user.
                var modelsGrid = _appService.GetAllSearch(search, ActionBy);
                return GetOk(modelsGrid);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet]
        [Route("GetProjectDocumentNextSerial")]
        public async Task<IActionResult> GetProjectDocumentNextSerial()
        {
            try
            {
                // Unlike the actions above, this has no DALTATOPermissionAction attribute, and
                // neither do GetDetail, the lookup lists or AddRequestProjectDocument.
                var nextSerial = _appService.GetNextSerial();
                return GetOk(nextSerial);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet]
        [Route("GetDetail")]
        public async Task<IActionResult> GetDetail(int id)
        {
            try
            {
                // GetDetail takes the id from the query string rather than the route, carries no
                // permission attribute and passes no ActionBy. Access to it is therefore not tied
                // to the edit permission that Get requires.
                var detail = _appService.GetDetail(id);
                return GetOk(detail);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        /// <summary>
        /// The route text is the URL clients call. Renaming it, spelling included, breaks existing
        /// callers, and the same holds for GetDocomentTypeListByPrivileg.
        /// </summary>
        [HttpGet]
        [Route("GetProjectListByPrivileg")]
        public async Task<IActionResult> GetProjectListByPrivileg()
        {
            try
            {
                // ActionBy is the only input, so two users calling this endpoint can get different
                // project lists.
                var modelsGrid = _appService.GetProjectListByPrivileg(ActionBy);
                return GetOk(modelsGrid);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet]
        [Route("GetDocomentTypeListByPrivileg")]
        public async Task<IActionResult> GetDocomentTypeListByPrivileg()
        {
            try
            {
                // Document types are filtered by the caller in the same way projects are in
                // GetProjectListByPrivileg.
                var modelsGrid = _appService.GetDocomentTypeListByPrivileg(ActionBy);
                return GetOk(modelsGrid);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet]
        [Route("GetProjectDocumentCustomData")]
        public async Task<IActionResult> GetProjectDocumentCustomData()
        {
            try
            {
                // The custom data is built for the calling user rather than for a specific
                // document.
                var modelsGrid = _appService.GetProjectDocumentCustomData(ActionBy);
                return GetOk(modelsGrid);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        /// <summary>
        /// This is the lookup chain for filing a document: a country gives the cities the caller
        /// may access, a city gives categories, and a category gives projects.
        /// </summary>
        [HttpGet]
        [Route("GetCityListByCountryAndPrivileg")]
        public async Task<IActionResult> GetCityListByCountryAndPrivileg(int countryCode)
        {
            try
            {
                // ActionBy comes first and countryCode second in this call, so keep that order if
                // the signature changes.
                var modelsGrid = _appService.GetCityListByCountryAndPrivileg(ActionBy, countryCode);
                return GetOk(modelsGrid);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        /// <summary>
        /// No caller identity is passed here, so the list depends only on cityCode.
        /// GetProjectListByCategory likewise depends only on categoryCode.
        /// </summary>
        [HttpGet]
        [Route("GetCategoryListByCity")]
        public async Task<IActionResult> GetCategoryListByCity(int cityCode)
        {
            try
            {
                var modelsGrid = _appService.GetCategoryListByCity(cityCode);
                return GetOk(modelsGrid);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet]
        [Route("GetProjectListByCategory")]
        public async Task<IActionResult> GetProjectListByCategory(int categoryCode)
        {
            try
            {
                // The categoryCode here should come from a category returned by
                // GetCategoryListByCity, which completes the lookup chain.
                var modelsGrid = _appService.GetProjectListByCategory(categoryCode);
                return GetOk(modelsGrid);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpPost]
        [Route("AddRequestProjectDocument")]
        public async Task<IActionResult> AddRequestProjectDocument(int projectDocumentCode)
        {
            // projectDocumentCode is a plain int parameter with no FromBody, so it is bound as a
            // simple value, for example from the query string, and not from a JSON body.
            try
            {
                // LogData goes on the request service, because that service, not the document
                // service, performs and logs the request.
                _appRequestDocService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // ActionDate and ActionBy record when, and by whom, the document was requested.
                _appRequestDocService.AddRequest(projectDocumentCode, ActionDate, ActionBy);
                // OK is returned only when AddRequest completes without throwing. Any exception
                // goes through DALTATOException.GetException instead.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

    }
}
