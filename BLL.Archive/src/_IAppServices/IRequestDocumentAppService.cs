/*
 * Contract for document requests: paged search by acting user, creating a request for one project
 * document at a given date, saving a request's files, and reading custom data for one request.
 */
using DAL.Archive;
using Models.Archive;
using SharedKernel.Archive;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods.Paging;
using System;

namespace BLL.Archive._IAppServices
{
    public interface IRequestDocumentAppService : ILogData
    {
        

        PagingResult<RequestDocumentGridDto> GetAllSearch(DAL.Archive.Models.ArchiveCommonSearchDto search, int actionBy);
        void AddRequest(int projectDocumentCode, DateTime date, int actionBy);
        void SaveRequestFiles(RequestDocumentSaveDto requestDocument, int actionBy);
        RequestDocumentCustomDataDto GetRequestDocumentCustomData(int requestDocumentCode);
    }
}
