namespace DAL.Recruitment.IRepositories
{
    public interface IGenericRepository<T> where T : class
    {
        T GetById(int id);
        IEnumerable<T> GetAll();
        IQueryable<T> GetAllQueryable();
        void Add(T entity);
        /// <summary>
        /// Saves the entity's values on the next Commit, also when another instance with the same
        /// key is already tracked.
        /// </summary>
        void Edit(T entity);
        void Edit(int id, T entity);
        void Remove(T entity);
    }
}
