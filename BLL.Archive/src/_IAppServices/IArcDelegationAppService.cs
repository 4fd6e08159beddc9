using DALTATO.ExtensionMethods.Paging;
using DAL.Archive;
using Models.Archive;
using SharedKernel.Global.Dto;
using SharedKernel.Archive;
using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    /// <summary>
    /// Delegation maintenance. LogData comes from ILogData.
    /// </summary>
    public interface IArcDelegationAppService : ILogData
    {
        ArcDelegationOutDto GetById(int id);
        PagingResult<ArcDelegationGridDto> GetAllSearch(ArcDelegationSearch search);
        void Save(ArcDelegationSaveDto model, int id = 0);
        /// <summary>
        /// Saves every entry in one commit, without the duplicate check that Save runs.
        /// </summary>
        void AddRange(List<ArcDelegationSaveDto> model);
        int Remove(int id);
        /// <summary>
        /// True when a delegation for this exact pair covers today's date. Both codes are ints, so
        /// swapping the arguments still compiles.
        /// </summary>
        bool CheckIsDelegator(int userCode ,int delegatorUserCode);
    }
}
