using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Plain repository over one table of the recruitment context; changes are saved by the unit of
    /// work's Commit.
    /// </summary>
    public class GenericRepository<T> : IGenericRepository<T> where T : class
    {
        protected readonly RecruitmentContext _context;

        public GenericRepository(RecruitmentContext context)
        {
            _context = context;
        }

        public virtual T GetById(int id) => _context.Set<T>().Find(id);

        public virtual IEnumerable<T> GetAll() => _context.Set<T>().ToList();

        public IQueryable<T> GetAllQueryable() => _context.Set<T>();

        public void Add(T entity) => _context.Set<T>().Add(entity);

        public virtual void Edit(T entity)
        {
            // A caller may load a row and then pass a new instance with the same key: its values
            // are copied onto the tracked one, since EF cannot track both.
            var key = _context.Model.FindEntityType(typeof(T)).FindPrimaryKey();
            var keyValues = key.Properties.Select(p => p.PropertyInfo.GetValue(entity)).ToArray();
            var tracked = _context.ChangeTracker.Entries<T>()
                .FirstOrDefault(e => key.Properties.Select(p => e.Property(p.Name).CurrentValue).SequenceEqual(keyValues));
            if (tracked != null && !ReferenceEquals(tracked.Entity, entity))
            {
                tracked.CurrentValues.SetValues(entity);
            }
            else
            {
                _context.Set<T>().Update(entity);
            }
        }

        public void Edit(int id, T entity)
        {
            var stored = GetById(id);
            if (stored == null)
            {
                _context.Set<T>().Update(entity);
                return;
            }
            _context.Entry(stored).CurrentValues.SetValues(entity);
        }

        public void Remove(T entity) => _context.Set<T>().Remove(entity);
    }
}
