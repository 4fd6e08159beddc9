/*
 * Manages archive categories, each tied to a country and a city. It lists, searches, looks up,
 * adds, edits and removes them through the unit of work's category repository, and it proposes the
 * next serial number. Country and city names are read from the navigation entities, and the Arabic
 * or the other name is picked from HeaderDataProperties.CurrentLanguage. Most reads throw a
 * CustomException with the not-exist message when nothing matches, but the country-and-city list
 * returns an empty list. Writes copy LogData onto the unit of work before Commit, so it must be
 * set first.
 */
using AutoMapper;
using BLL.Archive._IAppServices;
using DAL.Archive;
using DAL.Archive.Entities;
using DAL.Archive.Models;
using Microsoft.EntityFrameworkCore;

using Microsoft.EntityFrameworkCore.Query;

using Models.Archive;
using Models.Archive.Resource;
using SharedKernel.Archive;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using SharedKernel.Global;

namespace BLL.Archive.AppServices
{
    /// <summary>
    /// Category
    /// </summary>
    public class CategoryAppService : ICategoryAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Audit context for writes; it starts as null and must be assigned before Remove, Add or
        /// Edit.
        /// </summary>
        public LogData LogData { get; set; } = null!;
        public CategoryAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns every category, active or not, as list rows.
        /// </summary>
        public IList<CategoryListDto> GetAll()
        {
            var data = _unitOfWork.CategoryRepository.GetAllQueryable().Select(p => new CategoryListDto
            {
                CategoryCode = p.CategoryCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                SerialNo = p.SerialNo,
            }).ToList();

            // An empty table is reported as an error, not as an empty list.
            if (data == null || !data.Any())
            {
                throw new CustomException(ArchiveCommonRes.NotExistdata);
            }
            return data;
        }
        public PagingResult<CategoryGridDto> GetAllSearch(ArchiveCommonSearchDto search)
        {
            // Includes load the country and city so their names can be searched and projected.
            var query = _unitOfWork.CategoryRepository.GetAllQueryable()
                .Include(p => p.CityNavigation)
                .Include(p => p.CountryNavigation)
                .AsQueryable();
            // Quick search and the code filters exclude each other: quick text ignores the country
            // and city codes.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // Quick search matches the text against the category, country and city names in
                // both languages.
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                                          p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                               p.Name.Contains(search.SrchQuickSearch) ||
                                               p.CountryNavigation.Name.Contains(search.SrchQuickSearch) ||
                                               p.CountryNavigation.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                               p.CityNavigation.Name.Contains(search.SrchQuickSearch) ||
                                               p.CityNavigation.Arabic_Name.Contains(search.SrchQuickSearch)
                                          );
            }
            else
            {

                // Each code filter applies only when it has a value, and both filters combine as
                // AND; with neither set, all categories are paged.
                query = query.WhereIf(search.SerchCountryCode.HasValue,
                                          p => p.CountryCode == search.SerchCountryCode
                                          );
                query = query.WhereIf(search.SerchCityCode.HasValue,
                                      p => p.CityCode == search.SerchCityCode
                                      );
            }

            // Language is compared as integers inside the query. When it is Arabic, the Arabic
            // names are used; otherwise the other names are used.
            var data = query.Select(p => new CategoryGridDto
            {
                CategoryCode = p.CategoryCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                SerialNo = p.SerialNo,
                IsActive = p.IsActive,
                CountryName = (int)HeaderDataProperties.CurrentLanguage == (int)Languages.Arabic ? p.CountryNavigation.Arabic_Name : p.CountryNavigation.Name,
                CityName = (int)HeaderDataProperties.CurrentLanguage == (int)Languages.Arabic ? p.CityNavigation.Arabic_Name : p.CityNavigation.Name,
            }).ToPagingResult(search.PagingRequest);
            // An empty page raises the not-exist error instead of returning an empty result.
            if (data.Items == null || !data.Items.Any())
            {
                throw new CustomException(ArchiveCommonRes.NotExistdata);
            }

            return data;
        }
        /// <summary>
        /// Unlike the document type lookup, a missing id throws rather than returning a default
        /// DTO.
        /// </summary>
        public CategoryByIdDto GetById(int id)
        {
            var data = _unitOfWork.CategoryRepository.GetById(id);
            if (data == null)
            {
                throw new CustomException(ArchiveCommonRes.NotExistdata);
            }
            return new CategoryByIdDto
            {
                CategoryCode = data.CategoryCode,
                Name = data.Name,
                Arabic_Name = data.Arabic_Name,
                CountryCode = data.CountryCode,
                CityCode = data.CityCode,
                IsActive = data.IsActive,
                SerialNo = data.SerialNo,
            };
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var exists = _unitOfWork.CategoryRepository.GetById(id);
            if (exists == null)
                throw new CustomException(ArchiveCommonRes.NotExistdata);

            _unitOfWork.CategoryRepository.Remove(exists);
            // Returns the value Commit reports.
            return _unitOfWork.Commit();
        }
        public void Add(CategoryDto model)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<Category>(model);
            _unitOfWork.CategoryRepository.Add(entity);
            _unitOfWork.Commit();
        }
        public void Edit(CategoryDto model)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<Category>(model);
            // Existence is checked by the mapped entity's code before Edit is called.
            var exists = _unitOfWork.CategoryRepository.GetById(entity.CategoryCode);
            if (exists == null)
                throw new CustomException(ArchiveCommonRes.NotExistdata);
            // The key is passed separately from the entity, and a null CategoryCode on the model
            // becomes 0.
            _unitOfWork.CategoryRepository.Edit(model.CategoryCode ?? 0, entity);
            _unitOfWork.Commit();
        }
        public IList<CategoryListDto> GetCategoryList()
        {
            // Only active categories are loaded; the result keeps the country and city codes but
            // not their names.
            var data = _unitOfWork.CategoryRepository.GetAllQueryable().Where(x => x.IsActive)?.ToList();
            // No active category raises the not-exist error.
            if (data == null || !data.Any())
            {
                throw new CustomException(ArchiveCommonRes.NotExistdata);
            }
            var list = data.Select(p => new CategoryListDto
            {
                CategoryCode = p.CategoryCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                CityCode = p.CityCode,
                CountryCode = p.CountryCode,
            }).ToList();
            return list;
        }
        public string GetNextSerial()
        {
            // Uses the serial of the row with the highest CategoryCode. A serial of "12" proposes
            // "13", while an empty table or a non-numeric serial proposes "1".
            var maxSerial = _unitOfWork.CategoryRepository.GetAllQueryable().OrderByDescending(p => p.CategoryCode).Select(p => p.SerialNo).FirstOrDefault();

            int nextSerial = int.TryParse(maxSerial, out int number) ? number + 1 : 1;
            return nextSerial.ToString();
        }

        public IList<CategoryCustomListDto> GetCategoryWithContryAndCityList()
        {
            // The country and city are loaded with the active categories because the names are
            // picked after ToList, in memory.
            var query = _unitOfWork.CategoryRepository.GetAllQueryable()
               .Include(p => p.CountryNavigation)
               .Include(p => p.CityNavigation).Where(x => x.IsActive);

            var data = query?.ToList();
            // Unlike GetCategoryList, an empty result returns an empty list instead of throwing.
            if (data == null || !data.Any())
            {
                return new List<CategoryCustomListDto>();
            }
            // Each row gets the Arabic names when the current language is Arabic and the other
            // names in every other case.
            var list = data.Select(p => new CategoryCustomListDto
            {
                CategoryCode = p.CategoryCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                CountryName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? p.CountryNavigation.Arabic_Name : p.CountryNavigation.Name,
                CityName = HeaderDataProperties.CurrentLanguage == Languages.Arabic ? p.CityNavigation.Arabic_Name : p.CityNavigation.Name,
            }).ToList();
            return list;
        }
    }
}
