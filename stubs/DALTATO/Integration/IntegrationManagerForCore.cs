// Stand-in for the maker's integration manager (DALTATO.Integration).
using DALTATO.Dapper;

namespace DALTATO.Integration
{
    public interface IIntegrationManagerForCore
    {
        bool HasAnyPrivilege(string branchConnectionString, int userCode, params int[] privilegeCodes);
    }

    /// <summary>
    /// A user holds a privilege (a SystemMenu code) when the user is an admin, or when the user's
    /// security group has it in SecurityGroupPrivilege of the branch database.
    /// </summary>
    public class IntegrationManagerForCore : IIntegrationManagerForCore
    {
        public bool HasAnyPrivilege(string branchConnectionString, int userCode, params int[] privilegeCodes)
        {
            const string sql = @"SELECT COUNT(*) FROM SecurityUser u
WHERE u.SecurityUserCode = @userCode
  AND (u.IsAdmin = 1 OR EXISTS (SELECT 1 FROM SecurityGroupPrivilege p
       WHERE p.SecurityGroupCode = u.SecurityGroupCode AND p.SystemMenuCode IN @codes))";
            return DapperDataLayer.Query<int>(branchConnectionString, sql, new { userCode, codes = privilegeCodes ?? Array.Empty<int>() }).FirstOrDefault() > 0;
        }
    }
}
