/*
 * Declares a repository contract, generic over its entity type, that adds to IDomainRepository an
 * unfiltered GetAll, a GetAll paged by a QuickSearchDto, and lookup by integer id.
 */
using Dto = SharedKernel.Global.Dto;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;

namespace DAL.Archive.IRepositories
{
    public interface IArcEmpDocumentTypeRepo<TArcEmpDocumentType> : IDisposable, IDomainRepository<TArcEmpDocumentType>
    {
        IEnumerable<TArcEmpDocumentType> GetAll();
        /// <summary>
        /// Paged counterpart of the unfiltered GetAll() overload above.
        /// </summary>
        PagingResult<TArcEmpDocumentType> GetAll(Dto.QuickSearchDto search);
        TArcEmpDocumentType GetById(int id);
    }
}
