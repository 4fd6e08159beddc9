/*
 * Declares data access for employee archive documents, generic in the document type and also bound
 * to IDisposable and IDomainRepository. Some reads return IQueryable, which callers can keep
 * filtering before it runs. Others return finished IEnumerable results. Paged archive requests
 * come back asynchronously.
 */
using DAL.Archive.Entities;
using DAL.Archive.Models;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;

namespace DAL.Archive.IRepositories
{
    public interface IArcEmpDocumentRepo<TArcEmpDocument> : IDisposable, IDomainRepository<TArcEmpDocument>
    {
        IEnumerable<TArcEmpDocument> GetAll(int employeeCode, int documentTypeCode, bool showDocumentNotAvailable, int userCoe);
        IQueryable<TArcEmpDocument> GetAllEmpDocument(EmpDocumentSearchModel search);
        IEnumerable<TArcEmpDocument> GetForEmployeeProfile(int employeeCode, int documentTypeCode, bool showDocumentNotAvailable);
        TArcEmpDocument GetById(int id);
        void AddRange(List<TArcEmpDocument> entities);
        bool CheckTypeExistInDocument(int documentTypeCode);
        /// <summary>
        /// This member returns the concrete ArcEmpDocument entity, not the type parameter.
        /// </summary>
        IQueryable<ArcEmpDocument> GetAllByEmployee(int employeeCode);
        Task<PagingResult<ArchiveRequest>> GetPaginatedArchiveRequestsAsync(EmpRequestSearchModel search);
        bool IsSecurityUserEmployees(int userCode, int employeeCode);
    }
}
