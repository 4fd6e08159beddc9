/*
 * Contract for approving document requests: a paged search filtered by the acting user, approval
 * of one request at a given date, and the custom data for one request.
 */
using DAL.Archive;
using Models.Archive;
using SharedKernel.Archive;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System;

namespace BLL.Archive._IAppServices
{
    public interface IApproveDocumentAppService : ILogData
    {
        PagingResult<ApproveDocumentGridDto> GetAllSearch(DAL.Archive.Models.ArchiveCommonSearchDto search, int actionBy);
        void ApproveRequest(ApproveDocumentDto approveDocument, DateTime date, int actionBy);
        ApproveDocumentCustomDataDto GetApproveDocumentCustomData(int requestDocumentCode);
    }
}
