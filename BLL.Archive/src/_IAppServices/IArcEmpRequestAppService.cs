/*
 * One asynchronous paged search over employee requests; unlike most services here it does not
 * extend ILogData.
 */
using Models.Archive;
using SharedKernel.Archive;
using DALTATO.ExtensionMethods.Paging;
using System.Threading.Tasks;

namespace BLL.Archive._IAppServices
{
    public interface IArcEmpRequestAppService
    {
        Task<PagingResult<ArcEmpRequestDto>> GetAllEmpRequest(ArcEmpRequestSearch search);

    }
}
