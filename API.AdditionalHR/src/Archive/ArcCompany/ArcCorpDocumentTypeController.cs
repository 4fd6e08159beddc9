/*
 * Exposes HTTP endpoints for corporate document types and for the privilege groups attached to
 * them, and forwards each request to one of two injected application services. Every write follows
 * the same order: stamp the DTO's Audit with CreateModifyDto (creator on add, editor on edit),
 * assign LogData built from the request context to the service that does the work, then call that
 * service. Privilege group actions go to the privilege group service and use the DocumentType
 * related code when they read or save. Every action catches any exception and returns the response
 * built by DALTATOException.GetException instead of letting it propagate.
 */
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
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Archive.ArcCompany
{
    /// <summary>
    /// Corporate document types and their privilege groups. Privilege group calls go to a separate
    /// service, but both share this controller's permission codes.
    /// </summary>
    public class ArcCorpDocumentTypeController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Handles the document type records themselves. Its LogData is set on each write request
        /// before Add, Edit or Remove.
        /// </summary>
        private readonly IArcCorpDocumentTypeAppService _appService;
        /// <summary>
        /// Handles privilege groups and has its own LogData, so actions that call it set LogData on
        /// this service and not on _appService.
        /// </summary>
        private readonly IPrivilegeGroupAppService _appServicePrivilegeGroup;

        /// <summary>
        /// Configuration and the integration manager go to the base controller, which supplies the
        /// ActionBy, ActionDate, IPAddress, MenuCode, WinUserName and IsAuditingDataEnabled values
        /// used below.
        /// </summary>
        public ArcCorpDocumentTypeController(IArcCorpDocumentTypeAppService appService, IPrivilegeGroupAppService appServicePrivilegeGroup, Microsoft.Extensions.Configuration.IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
            _appServicePrivilegeGroup = appServicePrivilegeGroup;
        }

        #region ArcCorpDocumentType
        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcCorpDocumentTypeEdit)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                // Permission 9066 covers viewing a type, editing it and reading its privilege
                // groups.
                var myArcCorpDocumentType = _appService.GetById(id);
                // GetById's result for the id is wrapped by GetOk unchanged. An id with no record
                // is left to the service or to the catch below.
                return GetOk(myArcCorpDocumentType);
            }
            catch (System.Exception ex)
            {
                // GetException is awaited and its result becomes the response in place of the
                // exception. The same pattern ends every action here.
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcCorpDocumentTypeEdit)]
        [HttpPut]
        public async Task<IActionResult> Put(ArcCorpDocumentTypeDto value)
        {
            // The route carries no id, so the record to edit is identified only by the DTO. The
            // editor stamp is set before the try.
            value.Audit = CreateModifyDto.CreateFactory(this.ActionBy, this.ActionDate, (FillOptions.Editor));
            // If value is null, the Audit assignment above throws before this try, so that
            // exception is not turned into a response by the catch below.
            try
            {
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Edit receives the DTO with the editor stamp already set from the current user
                // and action date.
                _appService.Edit(value);
                // On success the body is the HttpStatusCode.OK value passed to GetOk, not the
                // edited record.
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcCorpDocumentTypeAdd)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] ArcCorpDocumentTypeDto value)
        {
            // Stamped as creator before the try, in the same way as the editor stamp in Put.
            value.Audit = CreateModifyDto.CreateFactory(this.ActionBy, this.ActionDate, FillOptions.Creator);

            try
            {
                // LogData must be set before Add so the creation is recorded with the caller's
                // address, user and menu code.
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Add gets only the stamped body DTO. No id comes from the route.
                _appService.Add(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                // Errors raised by Add or by building LogData are both converted here.
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcCorpDocumentTypeDelete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Assigned on every write, so each call overwrites whatever LogData the service
                // held before.
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Only the id reaches the service. No Audit DTO is built for a delete, so LogData
                // is the only caller context passed along.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcCorpDocumentTypeView)]
        [HttpPost]
        [Route("GetAllArcCorpDocumentTypeSearch")]
        public async Task<IActionResult> GetAllArcCorpDocumentTypeSearch([FromBody] ArchiveCommonSearchDto search)
        {
            try
            {
                // Unlike the approval search, only the search DTO is passed, so the result does
                // not depend on the acting user.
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
        [Route("GetArcCorpDocumentTypeList")]
        public async Task<IActionResult> GetArcCorpDocumentTypeList()
        {
            try
            {
                // No DALTATOPermissionAction is applied to this action, unlike the ones above.
                // GetArcCorpDocumentTypeNextSerial below also has none.
                var ArcCorpDocumentType = _appService.GetArcCorpDocumentTypeList();
                return GetOk(ArcCorpDocumentType);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [HttpGet]
        [Route("GetArcCorpDocumentTypeNextSerial")]
        public async Task<IActionResult> GetArcCorpDocumentTypeNextSerial()
        {
            try
            {
                // Returns the next serial from the service, for the form used to create a new
                // type.
                var myArcCorpDocumentTypeSerial = _appService.GetNextSerial();
                return GetOk(myArcCorpDocumentTypeSerial);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        #endregion

        #region PrivilegeGroup
        //================================================================================
        [HttpGet]
        [Route("GetDocumentTypePrivilegeGroup")]
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcCorpDocumentTypeEdit)]
        public async Task<IActionResult> GetDocumentTypePrivilegeGroup(int entityCode)
        {
            try
            {
                // Groups are looked up by entityCode together with the DocumentType related code
                // (cast to byte). Groups with the same entity code but another related kind are
                // not returned.
                var myPrivilegeGroup = _appServicePrivilegeGroup.GetAllGridPrivilegeGroup(entityCode, (byte)PrivilegeRelatedCode.DocumentType);
                return GetOk(myPrivilegeGroup);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [HttpPost]
        [Route("SaveDocumentTypePrivilegeGroup")]
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcCorpDocumentTypeSave)]
        public async Task<IActionResult> SaveDocumentTypePrivilegeGroup(PrivilegeGroupAddDto value)
        {
            try
            {
                // Whatever related code the client sent is overwritten, so a group saved here is
                // always tied to document types.
                value.PrivilegeRelatedCode = (byte)PrivilegeRelatedCode.DocumentType;
                // LogData goes to the privilege group service because that service performs the
                // add or edit below.
                _appServicePrivilegeGroup.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // A null PrivilegeGroupCode means a new group, stamped as creator and added. Any
                // value, including 0, is treated as an existing group, stamped as editor and
                // edited.
                if (value.PrivilegeGroupCode != null)
                {
                    value.Audit = CreateModifyDto.CreateFactory(this.ActionBy, this.ActionDate, (FillOptions.Editor));
                    // EditPrivilegeGroup gets the DTO with the related code already forced to
                    // DocumentType and the editor stamp set.
                    _appServicePrivilegeGroup.EditPrivilegeGroup(value);
                }
                else
                {
                    value.Audit = CreateModifyDto.CreateFactory(this.ActionBy, this.ActionDate, FillOptions.Creator);
                    // For example, a body with a null PrivilegeGroupCode and any related code is
                    // added here as a DocumentType group with a creator stamp.
                    _appServicePrivilegeGroup.AddPrivilegeGroup(value);
                }
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [HttpDelete]
        [Route("RemoveDocumentTypePrivilegeGroup")]
        [DALTATOPermissionAction((int)ArchivePrivileges.ArcCorpDocumentTypeDelete)]
        public async Task<IActionResult> RemoveDocumentTypePrivilegeGroup(int id)
        {
            // RemovePrivilegeGroup gets only the id, with no related code, unlike the get and save
            // actions, which pass or force the DocumentType code. The route has no id segment, so
            // id is bound from the query string, not from the path as in Delete.
            try
            {
                // Set on the privilege group service, not on _appService, because that service
                // performs the removal.
                _appServicePrivilegeGroup.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Removing a privilege group needs 9067, the same permission as deleting a
                // document type.
                _appServicePrivilegeGroup.RemovePrivilegeGroup(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        #endregion
    }
}
