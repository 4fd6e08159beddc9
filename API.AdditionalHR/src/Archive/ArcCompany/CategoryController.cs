/*
 * Provides create, read, update, delete and lookup endpoints for archive categories over the
 * injected ICategoryAppService. A write first stamps the DTO with an audit record built from the
 * caller and the action date, then sets the service's LogData from the request context, then calls
 * the service. Reads pass the service results straight to GetOk. Add, edit, delete and single-item
 * read are gated by category privileges, while the search and list endpoints carry no
 * DALTATOPermissionAction attribute. Exceptions inside the try blocks are turned into a response
 * by DALTATOException.GetException.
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
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Archive.ArcCompany
{
    public class CategoryController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Every action delegates to this one service, and each write assigns its LogData property
        /// just before the call.
        /// </summary>
        private readonly ICategoryAppService _appService;

        /// <summary>
        /// Configuration and the integration manager go to the base controller, which supplies the
        /// ActionBy, ActionDate, IPAddress, MenuCode, WinUserName and IsAuditingDataEnabled members
        /// used by the actions.
        /// </summary>
        public CategoryController(ICategoryAppService appService, Microsoft.Extensions.Configuration.IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        #region Actions
        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.CategoryEdit)]
        [HttpGet("{id}")]
        public async Task<IActionResult> Get(int id)
        {
            try
            {
                var myCategory = _appService.GetById(id);
                return GetOk(myCategory);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.CategoryEdit)]
        [HttpPut]
        public async Task<IActionResult> Put(CategoryDto value)
        {
            // FillOptions.Editor marks the audit as a modification. The assignment sits before the
            // try, so a null body or a failure here is not converted by
            // DALTATOException.GetException.
            value.Audit = CreateModifyDto.CreateFactory(this.ActionBy, this.ActionDate, (FillOptions.Editor));
            try
            {
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // The route has no id, so Edit receives only the DTO to identify the category
                // being updated.
                _appService.Edit(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.CategoryAdd)]
        [HttpPost]
        public async Task<IActionResult> Post([FromBody] CategoryDto value)
        {
            // FillOptions.Creator marks the audit as a creation rather than an edit.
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
        [DALTATOPermissionAction((int)ArchivePrivileges.CategoryDelete)]
        [HttpDelete("{id}")]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // Only the id is sent to the service. No audit DTO is built for deletes, so
                // LogData is the only request context the service gets.
                _appService.Remove(id);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [HttpPost]
        [Route("GetAllCategorySearch")]
        public async Task<IActionResult> GetAllCategorySearch([FromBody] ArchiveCommonSearchDto search)
        {
            try
            {
                // Unlike the approve document search, no caller identity is passed with the
                // criteria.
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
        [Route("GetCategoryList")]
        public async Task<IActionResult> GetCategoryList()
        {
            try
            {
                // This list call takes no filter, unlike GetAllCategorySearch, which takes
                // ArchiveCommonSearchDto criteria.
                var myCategorys = _appService.GetCategoryList();
                return GetOk(myCategorys);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [HttpGet]
        [Route("GetNextSerialCategory")]
        public async Task<IActionResult> GetNextSerialCategory()
        {
            try
            {
                // The controller adds no input, so any serial returned depends only on what the
                // service reads.
                var myCategorySerial = _appService.GetNextSerial();
                return GetOk(myCategorySerial);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [HttpGet]
        [Route("GetCategoryWithContryAndCityList")]
        public async Task<IActionResult> GetCategoryWithContryAndCityList()
        {
            try
            {
                // The service result is returned unchanged in a single response, with no
                // parameters or privilege attribute.
                var myCategorys = _appService.GetCategoryWithContryAndCityList();
                return GetOk(myCategorys);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        #endregion
    }
}
