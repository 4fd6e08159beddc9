/*
 * Shared lookups: countries, the cities of a country and one city by code, user types, security
 * groups, the users of one group, and a list of ints for a privilege group.
 */
using DAL.Archive;
using Models.Archive;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace BLL.Archive._IAppServices
{
    public interface IArchiveCommonAppService : ILogData
    {
        IList<CountryDto> GetCountryAll();
        IList<CityDto> GetCityAll(int CountryCode);
       CityDto GetCityById(int cityCode);

        IList<UserTypeDto> GetUserTypeAll();
       
        IList<SecurityGroupDto> GetAllSecurityGroup();

        IList<SecurityUserDto> GetSecurityUserByGroupCode(int securityGroupCode);
        List<int> GetPrivilegeGroupUserDetail(int privilegeGroupCode);
    }
}
