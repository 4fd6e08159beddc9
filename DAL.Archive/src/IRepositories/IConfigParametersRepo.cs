/*
 * Declares a lookup of one configuration value by key, returned as object for callers to cast.
 */
namespace DAL.Archive.IRepositories
{
    public interface IConfigParametersRepo
    {
        object GetConfigParameterValueByKey(string key);
    }
}
