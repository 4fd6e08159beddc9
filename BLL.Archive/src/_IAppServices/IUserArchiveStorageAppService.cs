/*
 * Contract for per-user archive quotas: a search by section, acting user and country, and a batch
 * Save of quotas.
 */
using Models.Archive;
using SharedKernel.Archive;
using SharedKernel.Global;
using DALTATO.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    public interface IUserArchiveStorageAppService : ILogData
    {
        List<UserArchiveStorageDto> GetUserArchiveStorageSearch(string sectionCode, int actionBy, string CountryCode);
        void Save(List<UserArchiveStorageDto> entityModels);

    }
}
