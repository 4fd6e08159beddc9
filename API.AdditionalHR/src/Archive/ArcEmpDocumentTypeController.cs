/*
 * Exposes list, lookup, create, update, delete and search endpoints for archive document types
 * over IArcEmpDocumentTypeAppService. It follows the same pattern as the document controller:
 * success goes through GetOk, any exception goes through DALTATOException.GetException, and write
 * actions stamp audit data and set LogData on the service before calling it. In this controller
 * every service method is called without await, and the response is returned right after the call.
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
    public class ArcEmpDocumentTypeController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Injected once; the write actions reassign LogData on this shared service instance before
        /// each Save or Remove.
        /// </summary>
        private readonly IArcEmpDocumentTypeAppService _appService = null;
        public ArcEmpDocumentTypeController(IArcEmpDocumentTypeAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager)
            : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Returns every document type with no filter; GetArcEmpDocumentTypeSearch is the variant
        /// that takes a QuickSearchDto.
        /// </summary>
        [HttpGet]
        public async Task<IActionResult> GetArcEmpDocumentType()
        {

            try
            {
                var result = _appService.GetAll();

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }

        [DALTATOAuthorizationAction]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // The id comes from the route segment, e.g. GET .../ArcEmpDocumentType/3.
                var result = _appService.GetById(id);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }



        [DALTATOAuthorizationAction]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, ArcEmpDocumentTypeDto value)
        {
            // Only the modify fields are filled for an update; the create fields are left to the
            // existing record.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.OnlyModifyFill);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                // The route id is passed as a second argument, while Post calls Save with the DTO
                // alone.
                _appService.Save(value, id);

                return GetOk(value);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }
        [DALTATOAuthorizationAction]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] ArcEmpDocumentTypeDto value)
        {
            // Only the create fields are filled, since this is a new document type.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.OnlyCreateFill);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);

                _appService.Save(value);

                // Returns the same DTO object the action received.
                return GetOk(value);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }
        [DALTATOAuthorizationAction]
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
                return (await DALTATOException.GetException(ex));
            }
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        [Route("GetArcEmpDocumentTypeSearch")]
        public async Task<IActionResult> GetArcEmpDocumentTypeSearch(QuickSearchDto search)
        {

            try
            {
                // Uses the GetAll overload that takes the QuickSearchDto, so callers get the
                // search-filtered list instead of the full list.
                var result = _appService.GetAll(search);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                return (await DALTATOException.GetException(ex));
            }
        }

    }
}
