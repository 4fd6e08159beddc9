/*
 * Declares project lookups: two IQueryable listings and a lookup by id, alongside
 * IDomainRepository and IDisposable.
 */
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.Archive.IRepositories
{
    public interface IProjectRepo<Project> : IDisposable, IDomainRepository<Project>
    {
        IQueryable<Project> GetAll();
        IQueryable<Project> GetAllQueryable();
        Project GetById(int id);
    }
}
