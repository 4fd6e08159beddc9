/*
 * Contract for categories: lookup by id, lists, paged search, add, edit, removal returning an int,
 * next serial as a string, and a list of CategoryCustomListDto.
 */
using DAL.Archive;
using Models.Archive;
using SharedKernel.Archive;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    public interface ICategoryAppService : ILogData
    {
        CategoryByIdDto GetById(int id);
        IList<CategoryListDto> GetAll();
        PagingResult<CategoryGridDto> GetAllSearch(DAL.Archive.Models.ArchiveCommonSearchDto search);
        void Add(CategoryDto model);
        void Edit(CategoryDto model);
        IList<CategoryListDto> GetCategoryList();
        int Remove(int id);
        string GetNextSerial();
        IList<CategoryCustomListDto> GetCategoryWithContryAndCityList();
    }
}
