using DAL.AdditionalHR;
using DALTATO.ExtensionMethods.Paging;
using Models.AdditionalHR.Orientations;
using SharedKernel.Global.Dto;

namespace BLL.AdditionalHR.IAppSerivce.Orientations
{
    /// <summary>
    /// Orientation programmes, their questions, files and subtitles, and the employees' orientations.
    /// Writes are logged with LogData.
    /// </summary>
    public interface IOrientationAppService
    {
        LogData LogData { get; set; }
        HeaderData SendMailData { get; set; }

        OrientationDto GetById(int orientationCode);
        PagingResult<OrientationDto> GetAll(QuickSearchDto quickSearch);
        /// <summary>
        /// Adds (no code) or edits the orientation with its files; new files are taken from the
        /// temp folder of user actionBy. Returns the orientation code.
        /// </summary>
        int Save(OrientationDto model, int actionBy);
        int Delete(int id);
        /// <summary>
        /// Saves the questions of each orientation and question type in the list; that type's
        /// questions missing from the list are removed.
        /// </summary>
        int SaveOrientationsQuestion(List<OrientationsQuestionDto> orientationsQuestions);
        /// <summary>
        /// Saves the subtitles of each file in the list; that file's subtitles missing from the list
        /// are removed. New subtitle files are taken from the temp folder of user actionBy.
        /// </summary>
        int SaveOrientationsFilesSubtitle(List<OrientationsFilesSubtitleDto> orientationsFilesSubtitle, int orientationCode, int actionBy);
        /// <summary>
        /// The file's subtitles with their URLs, for playing.
        /// </summary>
        List<OrientationsFilesSubtitleDto> GetOrientationSubtitledFiles(int orientationFileCode);
        List<EmployeeOrientationDto> GetEmployeesFromHiringDate(DateTime fromHiringDate, int? orientationCode, int durationDisplayOrientation);
        List<OrientationsQuestionDto> GetOrientationsQuestion(int? questionTypeCode, int orientationCode);
        bool EmployeOrientationIsClosed(int orientationCode);
        List<EmployeeOrientationDto> GetOrientationsEmployee(int orientationCode, int? closedStatus);
        List<OrientationQuestionAnswerGroupDto> GetListOrientationQuestionAnswerGrouping(int employeeCode, int orientationCode);
        /// <summary>
        /// The files (of all orientations when orientationCode is null) with their subtitles and URLs,
        /// for playing.
        /// </summary>
        List<OrientationsFileDto> GetOrientationFiles(int? orientationCode);
        List<OrientationsFileDto> GetOrientationFilesByOrientationCode(int orientationCode);
        List<OrientationsFilesSubtitleDto> GetOrientationsFilesSubtitles(int orientationFileCode);
        EmployeeOrientationDto GetByIdByEmployeeCode(int orientationCode, int employeeCode);
    }
}
