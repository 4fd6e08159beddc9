/*
 * Exposes one search endpoint that passes an ArcEmpRequestSearch body to
 * IArcEmpRequestAppService.GetAllEmpRequest and returns the result through GetOk. It is guarded by
 * DALTATOAuthorizationAction rather than a privilege number, and exceptions become the response
 * through DALTATOException.GetException.
 */
using BLL.Archive._IAppServices;
using Microsoft.AspNetCore.Mvc;
using Models.Archive;
using Models.Recruitment;
using Models.Training;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.Integration;

namespace API.AdditionalHR.Controllers.Archive
{
    public class ArcEmpRequestController : DALTATOControllerBaseController
    {
        private readonly IArcEmpRequestAppService _appService;

        public ArcEmpRequestController(
          IArcEmpRequestAppService appService,
          IConfiguration configuration,
          IIntegrationManagerForCore integrationManager)
          : base(configuration, integrationManager)
        {
            _appService = appService;
        }

        [DALTATOAuthorizationAction]
        [HttpPost]
        [Route("GetArcEmpRequest")]
        public async Task<IActionResult> GetArcEmpRequest([FromBody] ArcEmpRequestSearch search)
        {
            try
            {

                // The service call is awaited, so an exception from the returned task is caught by
                // the handler below.
                var Result = await _appService.GetAllEmpRequest(search);


                return GetOk(Result);
            }
            catch (Exception ex)
            {
                var response = await DALTATOException.GetException(ex);
                return response;
            }
        }

    }
}
