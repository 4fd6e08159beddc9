/*
 * Exposes create, read, update, delete and search endpoints for delegation records, forwarding
 * each request to IArcDelegationAppService. Write actions first stamp audit data on the incoming
 * DTO where they have one. They then assign LogData on the app service and call it. In every
 * action, an exception is turned into the returned IActionResult by DALTATOException.GetException.
 * Access is checked per action through DALTATOPermissionAction with an ArchivePrivileges value,
 * except in CheckIsDelegator, which has no such attribute.
 */
using BLL.Archive._IAppServices;
using DAL.Archive;
using Microsoft.AspNetCore.Mvc;
using Models.Archive;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System.Net;

namespace API.AdditionalHR.Controllers.Archive
{
    public class ArcDelegationController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Single app service instance used by every action; write actions assign its LogData
        /// property right before each mutating call.
        /// </summary>
        private readonly IArcDelegationAppService _appService;

        /// <summary>
        /// Configuration and the integration manager are handed to the base controller, from which
        /// ActionBy, ActionDate, IPAddress, MenuCode, WinUserName and IsAuditingDataEnabled are
        /// read in the actions below.
        /// </summary>
        public ArcDelegationController(
            IArcDelegationAppService appService,
        IConfiguration configuration,
        IIntegrationManagerForCore integrationManager)
        : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        /// <summary>
        /// Reading one record is gated by the ArcDelegationEdit privilege. The service call is
        /// synchronous, so the only await runs in the error path.
        /// </summary>
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcDelegationEdit)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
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

        [DALTATOPermissionAction((int)ArchivePrivileges.ArcDelegationEdit)]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, ArcDelegationSaveDto value)
        {
            // Audit is stamped with FillOptions.Edit from the caller and request time. This line
            // sits before the try block, so an exception raised here is not converted by
            // DALTATOException.GetException.
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.Edit);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The route id is passed alongside the DTO; Post passes 0 in this same position.
                _appService.Save(value, id);
                return GetOk(HttpStatusCode.OK);

            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.ArcDelegationAdd)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] ArcDelegationSaveDto value)
        {
            value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.Save);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // 0 takes the place of the route id that Put supplies.
                _appService.Save(value, 0);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.ArcDelegationAdd)]
        [HttpPost]
        [Route("AddList")]
        public async Task<IActionResult> AddList([FromBody] List<ArcDelegationSaveDto> values)
        {
            // Every item is stamped with FillOptions.Save before the batch call. An empty list
            // passes through with nothing stamped and reaches AddRange empty.
            values.ForEach(value =>
            {
                value.Audit = SharedKernel.Global.Dto.CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.Save);
            });
            try
            {
                // One LogData value is set once and covers the whole batch handed to AddRange.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.AddRange(values);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.ArcDelegationDelete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Remove receives only the id, so the caller's details reach the service solely
                // through LogData.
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

        [DALTATOPermissionAction((int)ArchivePrivileges.ArcDelegationView)]
        [HttpPost]
        [Route("GetAllArcDelegationSearch")]
        public async Task<IActionResult> GetAllArcDelegationSearch([FromBody] ArcDelegationSearch search)
        {
            try
            {
                // The search DTO is passed to the service unchanged, with no caller identity
                // added.
                var result = _appService.GetAllSearch(search);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        /// <summary>
        /// No permission attribute is applied here. Both user codes are simple parameters bound
        /// from the query string.
        /// </summary>
        [HttpGet]
        [Route("CheckIsDelegator")]
        public async Task<IActionResult> CheckIsDelegator(int userCode, int delegatorUserCode)
        {
            try
            {
                var result = _appService.CheckIsDelegator(userCode, delegatorUserCode);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }
    }
}
