/*
 * Serves lookup queries for countries, cities by country or by code, user types, security groups,
 * the users of a security group, and the user detail of a privilege group. Each action makes one
 * synchronous call on IArchiveCommonAppService and returns its result through GetOk. None of them
 * carries a permission attribute, sets LogData, or passes the caller's identity. Exceptions become
 * the response through DALTATOException.GetException.
 */
using BLL.Archive._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Models.Archive;
using SharedKernel.Global.Exceptions;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

namespace API.AdditionalHR.Controllers.Archive
{
    public class ArchiveCommonController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Only dependency besides those passed to the base controller; every action here is a thin
        /// pass-through to it.
        /// </summary>
        private readonly IArchiveCommonAppService _appService;

        public ArchiveCommonController(IArchiveCommonAppService appService, IConfiguration configuration, IIntegrationManagerForCore integrationManager) : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [HttpGet]
        [Route("GetCountryList")]
        public async Task<IActionResult> GetCountryList()
        {
            try
            {
                var result = _appService.GetCountryAll();

                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpGet]
        [Route("GetCityList")]
        public async Task<IActionResult> GetCityList(int CountryCode)
        {
            try
            {
                var result = _appService.GetCityAll(CountryCode);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }
        [HttpGet]
        [Route("GetCityById")]
        public async Task<IActionResult> GetCityById(int cityCode)
        {
            try
            {
                var result = _appService.GetCityById(cityCode);

                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }
        [HttpGet]
        [Route("GetUserTypeAll")]
        public async Task<IActionResult> GetUserTypeAll()
        {
            try
            {
                // Takes no input, so the result does not depend on the caller or any filter.
                var result = _appService.GetUserTypeAll();

                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpGet]
        [Route("GetAllSecurityGroup")]
        public async Task<IActionResult> GetAllSecurityGroup()
        {
            try
            {
                // Like GetUserTypeAll, this takes no input and returns the full list from the
                // service.
                var result = _appService.GetAllSecurityGroup();
                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpGet]
        [Route("GetSecurityUserByGroupCode")]
        public async Task<IActionResult> GetSecurityUserByGroupCode(int securityGroupCode)
        {
            try
            {
                var result = _appService.GetSecurityUserByGroupCode(securityGroupCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

        [HttpGet]
        [Route("GetPrivilegeGroupUserDetail")]
        public async Task<IActionResult> GetPrivilegeGroupUserDetail(int privilegeGroupCode)
        {
            try
            {
                var result = _appService.GetPrivilegeGroupUserDetail(privilegeGroupCode);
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
