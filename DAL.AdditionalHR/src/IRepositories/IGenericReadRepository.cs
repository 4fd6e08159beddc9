namespace DAL.AdditionalHR.IRepositories
{
    /// <summary>
    /// Read-only access, for the ERP tables and the rows the employees' side writes.
    /// </summary>
    public interface IGenericReadRepository<T> where T : class
    {
        IQueryable<T> GetAllQueryable();
    }
}
