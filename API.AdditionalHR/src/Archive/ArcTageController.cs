/*
 * Manages archive tags over the injected IArcTageAppService: single and bulk creation, edit,
 * delete, read by id, criteria search, full lists, a names list and a name-existence check. The
 * create and edit actions stamp the DTOs with an audit record of the current user and action date
 * before the try block, then set the service's LogData and call the service. The delete action
 * sets LogData only. Privileges are checked only on the actions that carry a
 * DALTATOPermissionAction attribute. The list, names and validation endpoints have none.
 */
using API.AdditionalHR.Controllers;
using BLL.Archive._IAppServices;
using DAL.Archive;
using DAL.Archive.Models;
using Microsoft.AspNetCore.Mvc;
using Models.Archive;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Archive
{
    /// <summary>
    /// Tag endpoints. Each write builds the audit context from the request before it calls the
    /// service. Any exception is passed to DALTATOException.GetException and returned as the
    /// response, so nothing propagates out of the action.
    /// </summary>
    public class ArcTageController : DALTATOControllerBaseController
    {
        /// <summary>
        /// All actions delegate to this single service instance, and its LogData is reassigned on
        /// every write before the write call.
        /// </summary>
        private readonly IArcTageAppService _appService;

        /// <summary>
        /// The base controller receives the configuration and integration manager and provides the
        /// request context members used below.
        /// </summary>
        public ArcTageController(IArcTageAppService appService, Microsoft.Extensions.Configuration.IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }
        #region Actions
        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcTageEdit)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var myArcTage = _appService.GetById(id);
                return GetOk(myArcTage);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcTageEdit)]
        [HttpPut("{id}")]
        public async Task<IActionResult> Put(int id, ArcTageAddEditDto value)
        {
            // This is built before the try, so a null body throws outside the exception conversion
            // used by the rest of the action.
            value.Audit = CreateModifyDto.CreateFactory(this.ActionBy, this.ActionDate, (FillOptions.Editor));
            try
            {
                // LogData has to be assigned before Edit so the service sees this request's IP
                // address, user and auditing flag.
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                _appService.Edit(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcTageAdd)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] ArcTageAddEditDto value)
        {
            // The Creator fill marks the record as newly created, in contrast to the Editor fill
            // used by Put.
            value.Audit = CreateModifyDto.CreateFactory(this.ActionBy, this.ActionDate, FillOptions.Creator);

            try
            {
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                _appService.Add(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcTageAdd)]
        [HttpPost("AddList")]
        public async Task<IActionResult> AddList([FromBody] List<ArcTageAddEditDto> values)
        {
            // Each element gets its own audit record with the same user and date. A null list
            // throws here, outside the try, while an empty list passes straight to AddRange.
            values.ForEach(value => { value.Audit = CreateModifyDto.CreateFactory(this.ActionBy, this.ActionDate, (FillOptions.Creator)); });

            try
            {
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // The whole list goes to the service in one AddRange call rather than one Add per
                // element, under the same ArcTageAdd privilege as a single add.
                _appService.AddRange(values);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcTageDelete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Deletion passes only the id, and no audit DTO is attached.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcTageView)]
        [HttpPost]
        [Route("GetAllArcTageSearch")]
        public async Task<IActionResult> GetAllArcTageSearch([FromBody] ArchiveCommonSearchDto search)
        {
            try
            {
                // No caller identity travels with the search criteria.
                var result = _appService.GetAllSearch(search);
                return GetOk(result);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [HttpGet]
        [Route("GetArcTageList")]
        public async Task<IActionResult> GetArcTageList()
        {
            try
            {
                // This is the unfiltered list, and GetAllArcTageSearch is its criteria-based
                // counterpart.
                var myArcTage = _appService.GetArcTageList();
                return GetOk(myArcTage);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [HttpGet]
        [Route("GetAllTagsName")]
        public async Task<IActionResult> GetAllTagsName()
        {
            try
            {
                // The service result is passed through as it is, and this action takes no input.
                var allTags = _appService.GetAllTagsName();
                return GetOk(allTags);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [HttpGet]
        [Route("ValidateNameIsExist")]
        public async Task<IActionResult> ValidateNameIsExist(ArcTageOutDto model)
        {
            try
            {
                // The service's answer is handed to GetOk as data, so a name that already exists
                // is not turned into an error response here.
                var isNameExist = _appService.ValidateNameIsExist(model);
                return GetOk(isNameExist);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        #endregion
    }
}
