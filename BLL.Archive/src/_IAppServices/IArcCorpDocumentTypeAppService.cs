/*
 * Contract for corporate document types: lookup by id, paged search, add, edit, removal returning
 * an int, a plain list, and GetNextSerial, which returns the next serial as a string.
 */
using DAL.Archive;
using Models.Archive;
using SharedKernel.Archive;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    public interface IArcCorpDocumentTypeAppService : ILogData
    {
        ArcCorpDocumentTypeByIdDto GetById(int id);
        PagingResult<ArcCorpDocumentTypeGridDto> GetAllSearch(DAL.Archive.Models.ArchiveCommonSearchDto search);
        void Add(ArcCorpDocumentTypeDto model);
        void Edit(ArcCorpDocumentTypeDto model);
        int Remove(int id);
        IList<ArcCorpDocumentTypeListDto> GetArcCorpDocumentTypeList();
        string GetNextSerial();
    }
}
