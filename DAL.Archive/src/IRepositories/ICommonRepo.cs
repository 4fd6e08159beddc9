/*
 * Declares shared lookups: a boolean from GetIsAzureWorked, the employees visible under a security
 * user's privileges, and a privilege check.
 */
using DAL.Archive.Entities;

namespace DAL.Archive.IRepositories
{
    public interface ICommonRepo : IDisposable
    {
        bool GetIsAzureWorked();
        List<Employee> GetEmployeeByUserPrivilege(int securityUserCode, string CountryCode, bool isFullOption = false, bool allEmp = false, bool isActive = true);
        bool CheckAuthorization(int userCode, int privilegeCode);
    }
}
