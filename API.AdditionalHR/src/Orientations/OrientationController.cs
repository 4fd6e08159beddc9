/*
 * Exposes HTTP endpoints for orientations and everything attached to them: questions, files and
 * subtitles, assigned employees and their answers. Every action forwards to one injected
 * IOrientationAppService and passes the result to GetOk. Any exception is turned into a response
 * by DALTATOException.GetException. Before a write, the controller sets LogData on the service,
 * and Post and Put also set SendMailData from the request headers, so these properties must be
 * assigned before Save is called. Create, update and delete each carry their own permission number
 * through DALTATOPermissionAction, while GetById and GetAllSearch share one. Several read
 * endpoints carry no permission attribute at all.
 */
using AutoMapper;
using BLL.AdditionalHR.IAppSerivce.Orientations;
using DAL.AdditionalHR;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Models.AdditionalHR.Orientations;
using Newtonsoft.Json;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Exceptions;
using SharedKernel.Global.Filters;
using DALTATO.ApiCoreBase;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Integration;

namespace API.AdditionalHR.Controllers.Orientations
{

    public class OrientationController : DALTATOControllerBaseController
    {
        /// <summary>
        /// Injected service shared by all actions; LogData and SendMailData are set on it per
        /// request before write calls.
        /// </summary>
        private readonly IOrientationAppService _orientationAppService;
        public OrientationController(IIntegrationManagerForCore integrationManagerForCore, IConfiguration configuration,
            IOrientationAppService orientationAppService) : base(configuration, integrationManagerForCore)
        {
            _orientationAppService = orientationAppService;
        }


        [HttpGet("{orientaionCode}")]
        [DALTATOPermissionAction(1279)]
        public async Task<IActionResult> GetById(int orientaionCode)
        {
            try
            {
                // The route segment name orientaionCode must match this parameter name for binding
                // to work.
                var orientation = _orientationAppService.GetById(orientaionCode);
                return GetOk(orientation);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        
        [HttpPost("GetAllSearch")]
        [DALTATOPermissionAction(1279)]
        public async Task<IActionResult> GetAll(QuickSearchDto quickSearch)
        {
            try
            {
                // Returns a paged result built from the QuickSearchDto, which carries the search
                // and paging criteria.
                PagingResult<OrientationDto> orientations = _orientationAppService.GetAll(quickSearch);
                return GetOk(orientations);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        
        [HttpPost]
        [DALTATOPermissionAction(1280)]
        public async Task<IActionResult> Post(OrientationDto model)
        {
            // Only the create fields of the audit are filled, using the caller and the request
            // time.
            model.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.OnlyCreateFill);
            try
            {
                _orientationAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The IsSendMail and IsGeneralPassword flags are copied into SendMailData so Save
                // knows how to handle mail for this request.
                _orientationAppService.SendMailData = HeaderData.SendMailData(IsSendMail, IsGeneralPassword);
                // Save returns an int, which becomes the response body as it is.
                int result = _orientationAppService.Save(model, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        
        [HttpPut]
        [DALTATOPermissionAction(1281)]
        public async Task<IActionResult> Put(OrientationDto model)
        {
            // Put takes no id parameter: it calls the same Save as Post and differs only by
            // filling the modify fields of the audit.
            model.Audit = CreateModifyDto.CreateFactory(ActionBy, ActionDate, FillOptions.OnlyModifyFill);
            try
            {
                _orientationAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                _orientationAppService.SendMailData = HeaderData.SendMailData(IsSendMail, IsGeneralPassword);
                // The record to update is taken from the model itself, since no separate id is
                // passed.
                int result = _orientationAppService.Save(model, ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        
        [HttpDelete("{id}")]
        [DALTATOPermissionAction(1282)]
        public async Task<IActionResult> Delete(int id)
        {
            try
            {
                _orientationAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // Unlike Save, Delete is not given ActionBy; the caller's identity reaches the
                // service only through LogData.
                int result = _orientationAppService.Delete(id);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpPost("SaveOrientationsQuestion")]
        [DALTATOPermissionAction(1292)]
        public async Task<IActionResult> SaveOrientationsQuestion(List<OrientationsQuestionDto> orientationsQuestions)
        {
            try
            {
                _orientationAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The whole question list is saved in one call, and only LogData is set
                // beforehand, without SendMailData.
                int result = _orientationAppService.SaveOrientationsQuestion(orientationsQuestions);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        
        [HttpPost("SaveOrientationsFilesSubtitle")]
        [DALTATOPermissionAction(1292)]
        public async Task<IActionResult> SaveOrientationsFilesSubtitle([FromBody] List<OrientationsFilesSubtitleDto> orientationsFilesSubtitle, [FromQuery] int orientationCode)
        {
            try
            {
                _orientationAppService.LogData = LogData.CreateLogData(IPAddress, ActionBy, MenuCode, WinUserName, IsAuditingDataEnabled);
                // The list is read from the body and orientationCode from the query string, e.g.
                // POST .../SaveOrientationsFilesSubtitle?orientationCode=7.
                int result = _orientationAppService.SaveOrientationsFilesSubtitle(orientationsFilesSubtitle, orientationCode,  ActionBy);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        
        [HttpGet("GetOrientationSubtitledFiles/{orientationFileCode}")]
        public async Task<IActionResult> GetOrientationSubtitledFiles(int orientationFileCode)
        {
            try
            {
                // Reads subtitle entries for one orientation file, keyed by orientationFileCode
                // from the route.
                List<OrientationsFilesSubtitleDto> result = _orientationAppService.GetOrientationSubtitledFiles(orientationFileCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        
        [HttpGet("GetEmployeesFromHiringDate")]
        public async Task<IActionResult> GetEmployeesFromHiringDate([FromQuery] DateTime fromHiringDate,[FromQuery] int? orientationCode, [FromQuery] int durationDisplayOrientation)
        {
            try
            {
                // orientationCode may be null, and null is passed through to the service as it is;
                // durationDisplayOrientation is a required query value.
                List<EmployeeOrientationDto> result = _orientationAppService.GetEmployeesFromHiringDate(fromHiringDate, orientationCode,  durationDisplayOrientation);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet("GetOrientationsQuestion")]
        public async Task<IActionResult> GetOrientationsQuestion([FromQuery] int? questionTypeCode, [FromQuery] int orientationCode)
        {
            try
            {
                // questionTypeCode is optional and is passed as null when the query omits it.
                var result = _orientationAppService.GetOrientationsQuestion(questionTypeCode, orientationCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet("EmployeOrientationIsClosed/{orientationCode}")]
        public async Task<IActionResult> EmployeOrientationIsClosed(int orientationCode)
        {
            try
            {
                // Returns whatever the service reports for this orientation, keyed by the route
                // segment.
                var result = _orientationAppService.EmployeOrientationIsClosed(orientationCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet("GetOrientationsEmployee")]
        public async Task<IActionResult> GetOrientationsEmployee([FromQuery] int orientationCode,[FromQuery] int? closedStatus)
        {
            try
            {
                // closedStatus is optional; a missing query value reaches the service as null.
                var result = _orientationAppService.GetOrientationsEmployee(orientationCode, closedStatus);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet("GetListOrientationQuestionAnswerGrouping")]
        public async Task<IActionResult> GetListOrientationQuestionAnswerGrouping([FromQuery] int employeeCode,[FromQuery]  int orientationCode)
        {
            try
            {
                // Both codes are required query values, e.g. ?employeeCode=12&orientationCode=7.
                var result = _orientationAppService.GetListOrientationQuestionAnswerGrouping(employeeCode, orientationCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        [HttpGet("GetOrientationFiles/{orientationCode}")]
        public async Task<IActionResult> GetOrientationFiles(int? orientationCode)
        {
            try
            {
                // The parameter is nullable, but its value is filled from the route segment in the
                // template.
                var result = _orientationAppService.GetOrientationFiles( orientationCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

        [HttpGet("GetOrientationFilesByOrientationCode/{orientationCode}")]
        public async Task<IActionResult> GetOrientationFilesByOrientationCode(int orientationCode)
        {
            try
            {
                // Takes a non-nullable orientationCode from the route and forwards it unchanged.
                var result = _orientationAppService.GetOrientationFilesByOrientationCode(orientationCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        
        [HttpGet("GetOrientationsFilesSubtitles/{orientationFileCode}")]
        public async Task<IActionResult> GetOrientationsFilesSubtitles(int orientationFileCode)
        {
            try
            {
                // Reads by orientationFileCode in the same way as GetOrientationSubtitledFiles,
                // but through a different service method.
                var result = _orientationAppService.GetOrientationsFilesSubtitles( orientationFileCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }
        
        [HttpGet("GetByIdByEmployeeCode")]
        public async Task<IActionResult> GetByIdByEmployeeCode([FromQuery] int orientationCode,[FromQuery] int employeeCode)
        {
            try
            {
                // Both codes come from the query string, so one orientation is looked up in the
                // context of one employee.
                var result = _orientationAppService.GetByIdByEmployeeCode(orientationCode, employeeCode);
                return GetOk(result);
            }
            catch (Exception ex)
            {
                return await DALTATOException.GetException(ex);
            }
        }

    }
}
