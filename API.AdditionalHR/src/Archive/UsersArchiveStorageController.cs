/*
 * Saves and searches per-user archive storage allocations through the injected
 * IUserArchiveStorageAppService, with saving and viewing gated by separate privileges.
 */
using BLL.Archive._IAppServices;
using DAL.Archive;
using Microsoft.AspNetCore.Mvc;
using Models.Archive;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace API.AdditionalHR.Controllers.Archive
{
    public class UsersArchiveStorageController : DALTATOControllerBaseController
    {
        private readonly IUserArchiveStorageAppService _appService;

        /// <summary>
        /// The configuration and integration manager are forwarded to the base controller, which
        /// supplies ActionBy, CountryCode and the logging members.
        /// </summary>
        public UsersArchiveStorageController(IUserArchiveStorageAppService appService, Microsoft.Extensions.Configuration.IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        #region Actions
        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.StorageCapacitySave)]
        [HttpPost]
        public async Task<IActionResult> Post(List<UserArchiveStorageDto> value)
        {
            try
            {
                // Only LogData carries the request context here. Unlike the tag and category
                // writes, no audit DTO is stamped on the items.
                _appService.LogData = DAL.Archive.LogData.CreateLogData(this.IPAddress, this.ActionBy, this.MenuCode, this.WinUserName, this.IsAuditingDataEnabled);
                // The whole list is saved in one Save call.
                _appService.Save(value);
                return GetOk(HttpStatusCode.OK);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        //================================================================================
        [DALTATOPermissionAction((int)ArchivePrivileges.UsersArchiveStorageCapacityView)]
        [Route("GetUserArchiveStorageSearch")]
        [HttpGet]
        public async Task<IActionResult> GetUserArchiveStorageSearch(string sectionCode)
        {
            try
            {
                // sectionCode comes from the query string and is null when absent. The caller's
                // ActionBy and CountryCode from the base controller are passed along with it.
                var usersArchiveStorage = _appService.GetUserArchiveStorageSearch(sectionCode, this.ActionBy, this.CountryCode);
                return GetOk(usersArchiveStorage);
            }
            catch (System.Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }

        }
        #endregion
    }
}
