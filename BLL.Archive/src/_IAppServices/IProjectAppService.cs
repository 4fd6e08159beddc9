/*
 * Contract for projects: lookup by id, paged search, add, edit, removal returning an int, a
 * project list, and the next serial as a string.
 */
using DAL.Archive;
using Models.Archive;
using SharedKernel.Archive;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    public interface IProjectAppService : ILogData
    {
        ProjectByIdDto GetById(int id);
        PagingResult<ProjectGridDto> GetAllSearch(DAL.Archive.Models.ArchiveCommonSearchDto search);
        void Add(ProjectDto model);
        void Edit(ProjectDto model);
        int Remove(int id);
        IList<ProjectListDto> GetProjectList();
        string GetNextSerial();
    }
}
