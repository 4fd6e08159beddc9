/*
 * Exposes HTTP endpoints for project records and for the privilege groups attached to a project.
 * Each action calls one of two injected application services and returns the result through GetOk.
 * Write actions stamp an Audit value from the caller identity and time inherited from the base
 * controller. They then assign LogData on the service before the write call, so that call sees
 * this request's context. Permission checks come from DALTATOPermissionAction attributes mapped to
 * ArchivePrivileges values, and every privilege group call here is tagged with the PROJECT related
 * code.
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
    /// Project endpoints and the user groups allowed to see a project. Every action turns any
    /// exception into its response through DALTATOException.GetException, so callers get an error
    /// result instead of an unhandled failure.
    /// </summary>
    public class ProjectController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Handles project reads and writes; Put, Post and Delete each overwrite its LogData
        /// property just before calling it.
        /// </summary>
        private readonly IProjectAppService _appService;
        /// <summary>
        /// Shared privilege group service; every call from this controller passes or sets
        /// PrivilegeRelatedEnum.PROJECT, so it only acts on project groups here.
        /// </summary>
        private readonly IPrivilegeGroupAppService _appServicePrivilegeGroup;

        public ProjectController(
            IProjectAppService appService,
            IPrivilegeGroupAppService appServicePrivilegeGroup,
            IConfiguration configuration,
            IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
            _appServicePrivilegeGroup = appServicePrivilegeGroup;
        }

        /// <summary>
        /// Reading one project requires ProjectEdit, not ProjectView, so a caller holding only the
        /// view privilege is refused by this attribute.
        /// </summary>
        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectEdit)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var entity = _appService.GetById(id);
                return GetOk(entity);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectEdit)]
        [HttpPut]
        public async Task<IActionResult> Put(ProjectDto value)
        {
            // Edits use the FilledOnEdited audit option while Post uses FilledAll; keep that
            // pairing when adding write actions.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.FilledOnEdited);
            try
            {
                // Assigned before Edit so the edit runs with the caller's IP address, user, menu
                // code and auditing flag rather than values left from an earlier request.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Edit(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectAdd)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] ProjectDto value)
        {
            // New projects get the FilledAll audit option, unlike Put.
            value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.FilledAll);
            try
            {
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Add(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectDelete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                // Delete sets no Audit value; only the log context and the id from the route reach
                // Remove.
                _appService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        /// <summary>
        /// Search is a POST so the ArchiveCommonSearchDto filter travels in the request body.
        /// </summary>
        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectView)]
        [HttpPost]
        [Route("GetAllProjectSearch")]
        public async Task<IActionResult> GetAllProjectSearch([FromBody] ArchiveCommonSearchDto search)
        {
            try
            {
                var modelsGrid = _appService.GetAllSearch(search);
                return GetOk(modelsGrid);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        /// <summary>
        /// This action and GetProjectNextSerial carry no DALTATOPermissionAction attribute, unlike
        /// the other project actions.
        /// </summary>
        [HttpGet]
        [Route("GetProjectList")]
        public async Task<IActionResult> GetProjectList()
        {
            try
            {
                var modelsGrid = _appService.GetProjectList();
                return GetOk(modelsGrid);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet]
        [Route("GetProjectNextSerial")]
        public async Task<IActionResult> GetProjectNextSerial()
        {
            try
            {
                var nextSerial = _appService.GetNextSerial();
                return GetOk(nextSerial);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet]
        [Route("GetProjectPrivilegeGroup")]
        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectEdit)]
        public async Task<IActionResult> GetProjectPrivilegeGroup(int entityCode)
        {
            try
            {
                // The entityCode and the PROJECT related code together select which privilege
                // groups the grid returns.
                var result = _appServicePrivilegeGroup.GetAllGridPrivilegeGroup(entityCode, (byte)PrivilegeRelatedEnum.PROJECT);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpPost]
        [Route("SaveProjectPrivilegeGroup")]
        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectSave)]
        public async Task<IActionResult> SaveProjectPrivilegeGroup(PrivilegeGroupAddDto value)
        {
            try
            {
                // Forced to PROJECT before either branch, overwriting whatever related code the
                // client sent.
                value.PrivilegeRelatedCode = (byte)PrivilegeRelatedEnum.PROJECT;
                _appServicePrivilegeGroup.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // A null PrivilegeGroupCode means a new group, which is added with the FilledAll
                // option. Any value, including 0, means an existing group, which is edited with
                // FilledOnEdited. For example, code 5 goes to EditPrivilegeGroup and null goes to
                // AddPrivilegeGroup.
                if (value.PrivilegeGroupCode != null)
                {
                    value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.FilledOnEdited);
                    _appServicePrivilegeGroup.EditPrivilegeGroup(value);
                }
                else
                {
                    value.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, SharedKernel.Global.FillOptions.FilledAll);
                    _appServicePrivilegeGroup.AddPrivilegeGroup(value);
                }

                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        /// <summary>
        /// Removing a privilege group is guarded by ProjectDelete, the same privilege that deletes
        /// projects. The route has no {id} placeholder, so id is not bound from the path.
        /// </summary>
        [DALTATOPermissionAction((int)ArchivePrivileges.ProjectDelete)]
        [HttpDelete]
        [Route("RemoveProjectPrivilegeGroup")]
        public async Task<IActionResult> RemoveProjectPrivilegeGroup(int id)
        {
            try
            {
                _appServicePrivilegeGroup.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _appServicePrivilegeGroup.RemovePrivilegeGroup(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
    }
}
