/*
 * Contract for employee document types: lookup by id, full list, a paged quick search, Save with
 * an id defaulting to 0 that returns an int, and Remove.
 */
using DAL.Archive;
using DAL.Archive.Models;
using Models.Archive;
using SharedKernel.Archive;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    public interface IArcEmpDocumentTypeAppService : ILogData
    {
        ArcEmpDocumentTypeDto GetById(int id);
        IList<ArcEmpDocumentTypeDto> GetAll();
        PagingResult<ArcEmpDocumentTypeDto> GetAll(SharedKernel.Global.Dto.QuickSearchDto search);
        int Save(ArcEmpDocumentTypeDto model, int id = 0);
        int Remove(int id);
    }
}
