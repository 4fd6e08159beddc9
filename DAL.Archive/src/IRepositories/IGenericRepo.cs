/*
 * Declares two generic contracts over class types: a read-only one, and a read-write one that
 * repeats the reads and adds writes. Find takes an expression tree so a LINQ provider can
 * translate the filter.
 */
using System.Linq.Expressions;

namespace DAL.Archive.IRepositories
{
    public interface IGenericReadRepository<T> where T : class
    {
        T GetById(int id);
        T GetById(string id);
        IEnumerable<T> GetAll();
        IEnumerable<T> Find(Expression<Func<T, bool>> expression);
        IQueryable<T> GetAllQueryable();
    }
    public interface IGenericRepository<T> where T : class
    {
        T GetById(int id);
        IEnumerable<T> GetAll();
        IQueryable<T> GetAllQueryable();
        IEnumerable<T> Find(Expression<Func<T, bool>> expression);
        void Add(T entity);
        void Edit(int id, T entity);

        void AddRange(IEnumerable<T> entities);
        void Remove(T entity);
        void RemoveRange(IEnumerable<T> entities);
    }
}
