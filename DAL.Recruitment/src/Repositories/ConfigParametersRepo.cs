/*
 * Reads ConfigParameter rows directly from the branch database with Dapper, outside the EF
 * context, so nothing read here is tracked or saved by the unit of work's Commit.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Models;
using DALTATO.Dapper;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// Reads the ERP's ConfigParameter table of the branch database.
    /// </summary>
    public class ConfigParametersRepo : IConfigParametersRepo
    {
        public IEnumerable<ConfigParameterModel> GetConfigParameterByIdz(List<string> keys)
        {
            // Dapper expands the list parameter into IN (...). Keys that have no row are simply
            // absent from the result.
            return DapperDataLayer.Query<ConfigParameterModel>(ConnectionManager.BranchConnectionString,
                "SELECT ConfigKey, ConfigValue FROM ConfigParameter WHERE ConfigKey IN @keys", new { keys });
        }

        public object GetConfigParameterValueByKey(string key)
        {
            // FirstOrDefault keeps the first matching value and gives null when the key is
            // missing.
            return DapperDataLayer.Query<string>(ConnectionManager.BranchConnectionString,
                "SELECT ConfigValue FROM ConfigParameter WHERE ConfigKey = @key", new { key }).FirstOrDefault();
        }
    }
}
