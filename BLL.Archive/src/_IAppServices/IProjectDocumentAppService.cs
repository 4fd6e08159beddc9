/*
 * Contract for project documents: add, edit and remove taking the acting user, lookup and detail
 * by id, paged search, next serial, and lists narrowed by the acting user's privileges.
 */
using DAL.Archive;
using Models.Archive;
using SharedKernel.Archive;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    public interface IProjectDocumentAppService : ILogData
    {
        ProjectDocumentByIdDto GetById(int id);

        PagingResult<ProjectDocumentGridDto> GetAllSearch(DAL.Archive.Models.ArchiveCommonSearchDto search, int actionBy);
        void Add(ProjectDocumentDto model, int actionBy);
        void Edit(ProjectDocumentDto model, int actionBy);
        void Remove(int id);
        string GetNextSerial();

        ProjectDocumentDetailDto GetDetail(int id);

        List<ProjectListDto> GetProjectListByPrivileg(int actionBy);
        List<ArcCorpDocumentTypeListDto> GetDocomentTypeListByPrivileg(int actionBy);
        ProjectDocumentCustomDataDto GetProjectDocumentCustomData(int actionBy);

        /// <summary>
        /// Cities, categories and projects can be fetched step by step: cities by country and
        /// privilege, categories by city, projects by category.
        /// </summary>
        List<CityDto> GetCityListByCountryAndPrivileg(int actionBy, int countryCode);
        List<CategoryDto> GetCategoryListByCity(int cityCode);
        List<ProjectDto> GetProjectListByCategory(int categoryCode);
    }
}
