/*
 * Serves a paged list of employee archive requests. It maps the search DTO to the repository's
 * search model, awaits the paginated query on the document repository, and maps the page back to
 * DTOs. An empty result is reported as NotExistException.
 */
using AutoMapper;
using DAL.Archive;
using Models.Archive;
using Models.Archive.Resource;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods.Paging;
using System.Threading.Tasks;
using BLL.Archive._IAppServices;
using DAL.Archive.Models;

namespace BLL.Archive.AppServices
{
    public class ArcEmpRequestAppService : IArcEmpRequestAppService
    {
        #region Fields
        private readonly IMapper _mapper;

        private readonly IUnitOfWork _unitOfWork;
        #endregion

        #region CTOR    
        public ArcEmpRequestAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion
        public async Task<PagingResult<ArcEmpRequestDto>> GetAllEmpRequest(ArcEmpRequestSearch search)
        {
            var model = _mapper.Map<EmpRequestSearchModel>(search);
            var result = await _unitOfWork.ArcEmpDocumentRepo.GetPaginatedArchiveRequestsAsync(model);
            // The check is on the result's Count, so a count of zero raises an exception instead
            // of returning an empty page.
            if (result.Count <= 0)
                throw new NotExistException(ArchiveCommonRes.ArcEmpDocumentNotExist);
            return _mapper.Map<PagingResult<ArcEmpRequestDto>>(result);
        }

    }
   
}
