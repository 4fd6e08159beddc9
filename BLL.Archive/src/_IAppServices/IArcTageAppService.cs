/*
 * Contract for tags: lookup by id, lists and paged search, single and batch add, edit, removal
 * returning an int, and a name existence check.
 */
using DAL.Archive;
using Models.Archive;
using SharedKernel.Archive;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    public interface IArcTageAppService : ILogData
    {
        ArcTageOutDto GetById(int id);
        IList<ArcTageListDto> GetAll();
        PagingResult<ArcTageGridDto> GetAllSearch(DAL.Archive.Models.ArchiveCommonSearchDto search);
        void Add(ArcTageAddEditDto model);
        void AddRange(List<ArcTageAddEditDto> model);
        void Edit(ArcTageAddEditDto model);
        IList<ArcTageListDto> GetArcTageList();
        int Remove(int id);

        /// <summary>
        /// Returns names only, as plain strings rather than DTOs.
        /// </summary>
        List<String> GetAllTagsName();
        /// <summary>
        /// check if name is exist and not 
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool ValidateNameIsExist(ArcTageOutDto model);
    }
}
