/*
 * Handles projects for the archive: paged search, lookup by id, add, edit, remove, the list of
 * active projects and the next serial number. Add and edit always take country and city from the
 * project's category, replacing any codes mapped from the dto. Removing a project also removes the
 * privilege rules registered for it under the Project entity code. Every write copies LogData onto
 * the unit of work before committing.
 */
using AutoMapper;
using DAL.Archive;
using DAL.Archive.Entities;
using DAL.Archive.Enums;
using DAL.Archive.Models;
using Models.Archive;
using Models.Archive.Resource;
using SharedKernel.Archive;
using SharedKernel.BLL.Classes;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.ExtensionMethods.Paging.OptionOperations;
using DALTATO.Exceptions;
using BLL.Archive._IAppServices;

namespace BLL.Archive.AppServices
{
    public class ProjectAppService : IProjectAppService, ILogData
    {
        readonly IMapper _mapper;
        readonly IUnitOfWork _unitOfWork;
        public LogData LogData { get; set; }

        public ProjectAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        public PagingResult<ProjectGridDto> GetAllSearch(ArchiveCommonSearchDto search)
        {
            IQueryable<Project> project = _unitOfWork.ProjectRepo.GetAllQueryable();

            // Quick search applies only when the flag is on and the text is non-empty. It matches
            // the text against the project, country, city and category names in both languages,
            // and it ignores the country and city filters. In every other case, those two filters
            // apply when they have values.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
                project = project.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                                               p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                               p.Name.Contains(search.SrchQuickSearch) ||
                                               p.Country.Name.Contains(search.SrchQuickSearch) ||
                                               p.Country.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                               p.City.Name.Contains(search.SrchQuickSearch) ||
                                               p.City.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                               p.Category.Name.Contains(search.SrchQuickSearch) ||
                                               p.Category.Arabic_Name.Contains(search.SrchQuickSearch)).AsQueryable();
            else
            {
                project = project.WhereIf(search.SerchCountryCode.HasValue, p => p.CountryCode == search.SerchCountryCode);
                project = project.WhereIf(search.SerchCityCode.HasValue, p => p.CityCode == search.SerchCityCode);
            }

            // Names are projected in the current header language, and ToPagingResult applies the
            // caller's paging request to the filtered query.
            PagingResult<ProjectGridDto> result = project.Select(p => new ProjectGridDto
            {
                ProjectCode = p.ProjectCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                SerialNo = p.SerialNo,
                IsActive = p.IsActive,
                CountryName = HeaderDataProperties.IsArabicLanguage ? p.Country.Arabic_Name : p.Country.Name,
                CityName = HeaderDataProperties.IsArabicLanguage ? p.City.Arabic_Name : p.City.Name,
                CategoryName = HeaderDataProperties.IsArabicLanguage ? p.Category.Arabic_Name : p.Category.Name
            }).ToPagingResult(search.PagingRequest);

            return result;
        }

        public ProjectByIdDto GetById(int id)
        {
            Project project = _unitOfWork.ProjectRepo.GetById(id);
            // An unknown id returns an empty dto instead of throwing, unlike Edit and Remove. The
            // dto carries no country or city codes.
            if (project == null)
                return new ProjectByIdDto();
            ProjectByIdDto projectByIdDto = new()
            {
                ProjectCode = project.ProjectCode,
                Name = project.Name,
                Arabic_Name = project.Arabic_Name,
                IsActive = project.IsActive,
                SerialNo = project.SerialNo,
                CategoryCode = project.CategoryCode,
            };
            return projectByIdDto;
        }

        public void Add(ProjectDto model)
        {
            _unitOfWork.LogData = LogData;
            Project projectModel = _mapper.Map<ProjectDto, Project>(model);

            SetCategoryCountryAndCity(projectModel);
            _unitOfWork.ProjectRepo.Add(projectModel);
            _unitOfWork.Commit();
        }

        public void Edit(ProjectDto model)
        {
            _unitOfWork.LogData = LogData;

            // The existence check uses the ProjectCode of the mapped entity. The repository's Edit
            // then receives that mapped entity, not the one just loaded.
            Project projectModel = _mapper.Map<ProjectDto, Project>(model);

            SetCategoryCountryAndCity(projectModel);
            Project project = _unitOfWork.ProjectRepo.GetById(projectModel.ProjectCode);
            if (project == null)
                throw new CustomException(ArchiveCommonRes.NotExistdata);

            _unitOfWork.ProjectRepo.Edit(projectModel);
            _unitOfWork.Commit();
        }

        /// <summary>
        /// Overwrites CityCode and CountryCode with the values stored on the category that
        /// CategoryCode points to.
        /// </summary>
        private void SetCategoryCountryAndCity(Project entity)
        {
            Category category = _unitOfWork.CategoryRepository.GetById(entity.CategoryCode);
            entity.CityCode = category.CityCode;
            entity.CountryCode = category.CountryCode;
        }
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            Project project = _unitOfWork.ProjectRepo.GetById(id);
            if (project == null)
                throw new CustomException(ArchiveCommonRes.NotExistdata);
            // The rules are found by the project's id paired with the Project entity code. They
            // are removed before the project itself, and both are saved by the single Commit.
            _unitOfWork.PrivilegeGroupRepo.RemoveByEntityCode(id, (byte)ArchiveEntityCodeEnum.Project);
            _unitOfWork.ProjectRepo.Remove(project);
            return _unitOfWork.Commit();
        }
        public IList<ProjectListDto> GetProjectList()
        {
            // Only active projects are loaded. The query runs with ToList, and the projection to
            // the list dto happens in memory. When nothing is found, a new empty list is returned.
            var projects = _unitOfWork.ProjectRepo.GetAllQueryable().Where(x => x.IsActive).ToList();
            if (projects is null || projects.Any() == false)
                return new List<ProjectListDto>();

            return projects
                .Select(p => new ProjectListDto
                {
                    ProjectCode = p.ProjectCode,
                    Name = p.Name,
                    Arabic_Name = p.Arabic_Name,
                })
                .ToList();
        }

        public string GetNextSerial()
        {
            // The serial is read from the project with the highest ProjectCode, not from the
            // highest serial.
            string maxSerial = _unitOfWork.ProjectRepo.GetAllQueryable()
                .OrderByDescending(p => p.ProjectCode)
                .Select(p => p.SerialNo)
                .FirstOrDefault();
            // A numeric serial is incremented, so "41" becomes "42". When there are no projects or
            // the serial is not numeric, such as "A12", the result is "1".
            int serial = int.TryParse(maxSerial, out int result) ? result + 1 : 1;

            return serial.ToString();
        }
    }
}
