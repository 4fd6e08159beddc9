using SharedKernel.Global.Entities;

namespace DAL.Archive.IRepositories
{
    /// <summary>
    /// Repository of an entity that carries the CreateModify audit (IAudit).
    /// </summary>
    public interface IGenericAuditRepository<T> where T : class, IAudit
    {
        T GetById(int id);
        IQueryable<T> GetAllQueryable();
        void Add(T entity);
        void AddRange(IEnumerable<T> entities);
        /// <summary>
        /// Edits row id; the stored creation audit is kept.
        /// </summary>
        void Edit(int id, T entity);
        void Remove(T entity);
    }
}
