/*
 * Exposes HTTP endpoints for an employee's archived documents and hands all reading, saving and
 * deleting to the injected IArcEmpDocumentAppService. Each action wraps its service call in a
 * try/catch: any exception becomes the response built by DALTATOException.GetException, and a
 * success goes through GetOk. Write actions first stamp audit data from ActionBy and ActionDate
 * onto the incoming DTO. They then set LogData on the service before calling Save or Remove, so
 * the service holds the current request's logging details when the write runs.
 */
using System.Net;
using BLL.Archive._IAppServices;
using DAL.Archive;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.Archive;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

namespace API.AdditionalHR.Controllers.Archive
{
    public class ArcEmpDocumentController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Assigned once in the constructor; its LogData property is reassigned by each write
        /// action before the service is called.
        /// </summary>
        private readonly IArcEmpDocumentAppService _appService = null;
        public ArcEmpDocumentController(IArcEmpDocumentAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOAuthorizationAction]
        [HttpGet]
        public async Task<IActionResult> Get(int employeeCode, int documentTypeCode, bool showDocumentNotAvailable)
        {

            try
            {
                // Passes the current user (ActionBy) along with the filters; GetAll is called
                // without await and its result handed straight to GetOk.
                var result = _appService.GetAll(employeeCode, documentTypeCode, showDocumentNotAvailable, ActionBy);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }
        [DALTATOAuthorizationAction]
        [HttpPost]
        [Route("GetArcEmpDocument")]
        public async Task<IActionResult> GetArcEmpDocument([FromBody] ArcEmpDocumentSearch search)
        {
            try
            {
                // Replaces whatever UserCoe the client sent with the caller's ActionBy before the
                // search runs.
                search.UserCoe = ActionBy;
                var result = _appService.GetAllEmpDocument(search);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }

        /// <summary>
        /// This action is gated by a specific archive privilege instead of the general
        /// authorization attribute used by the other actions.
        /// </summary>
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcEmpDocumentView)]
        [HttpGet]
        [Route("GetArcEmpDocumentType")]
        public async Task<IActionResult> GetArcEmpDocumentType(int employeeCode)
        {

            try
            {
                var result = _appService.GetArcEmpDocumentType(employeeCode);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }

        [DALTATOAuthorizationAction]
        [HttpGet]
        [Route("GetForEmployeeProfile")]
        public async Task<IActionResult> GetForEmployeeProfile(int employeeCode, int documentTypeCode, bool showDocumentNotAvailable)
        {

            try
            {
                // Takes the same filters as Get but does not pass ActionBy, and this service call
                // is awaited.
                var result = await _appService.GetForEmployeeProfile(employeeCode, documentTypeCode, showDocumentNotAvailable);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }

        [DALTATOAuthorizationAction]
        [HttpGet]
        [Route("GetById")]
        public async Task<IActionResult> GetById(int id)
        {
            try
            {
                var result = await _appService.GetById(id, ActionBy);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }



        [DALTATOAuthorizationAction]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, ArcEmpDocumentDto value)
        {
            // Only the modify fields are filled because the record already exists; this runs
            // before the try, ahead of LogData being set.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.OnlyModifyFill);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // The route id is passed separately from the body DTO, which is what tells Save
                // which existing record to update.
                await _appService.Save(value, ActionBy, id);

                // Returns the DTO object the action received, not a value read back from the
                // service.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }
        [DALTATOAuthorizationAction]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] ArcEmpDocumentDto value)
        {
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.OnlyCreateFill);
            // Each attachment gets its own create audit in addition to the parent document's; an
            // empty list skips this step.
            if (value.Attachments.Any())
            {
                value.Attachments.ForEach(p => p.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.OnlyCreateFill));
            }
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                await _appService.Save(value, ActionBy);

                return GetOk(value);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }
        [DALTATOAuthorizationAction]
        [HttpPost]
        [Route("PostList")]
        public async Task<IActionResult> PostList([FromBody] List<ArcEmpDocumentDto> value)
        {
            if (value.Any())
            {
                // Every document in the batch receives an identical create audit, and then the
                // whole list goes to Save in a single call.
                value.ForEach(p => p.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.OnlyCreateFill));
            }
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                await _appService.Save(value, ActionBy   );

                // Responds with only an OK status code rather than the saved list.
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }
        /// <summary>
        /// The HttpDelete attribute has no {id} template, so id is read from the query string, e.g.
        /// DELETE .../ArcEmpDocument?id=5.
        /// </summary>
        [DALTATOAuthorizationAction]
        [HttpDelete]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // LogData is set before Remove so that the deletion runs with this request's IP
                // address, user, menu and auditing flag.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                await _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }
    }
}
