/*
 * Supplies lookup lists for the archive screens: cities, countries, user types, security groups,
 * active users and privilege-group members. Most of them project repository queries into DTOs,
 * choosing Arabic or English text from the request language where a display name is built. User
 * types are read from the branch database with Dapper instead, filtered by fixed roles plus a
 * range taken from configuration.
 */
using BLL.Archive._IAppServices;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods.Paging;
using AutoMapper;
using DAL.Archive;
using System;
using System.Collections.Generic;
using System.Linq;
using Models.Archive;
using Models.Archive.Resource;
using DALTATO.Dapper;
using SharedKernel.Archive;

namespace BLL.Archive.AppServices
{
    public class ArchiveCommonAppService : IArchiveCommonAppService, ILogData
    {
        #region Fields
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }
        #endregion

        #region CTOR    
        public ArchiveCommonAppService(IUnitOfWork unitOfWork,IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion
        public IList<CityDto> GetCityAll(int countryCode)
        {
            // A country code of 0 returns an empty list without running a query.
            if (countryCode == 0) return new List<CityDto>();
            return _unitOfWork.CityRepo.GetAllQueryable().Where(x => x.CountryCode == countryCode)
                .Select(p => new CityDto { CityCode = p.CityCode, Arabic_Name = p.Arabic_Name, Name = p.Name})
                .ToList();
        }
        public CityDto GetCityById(int cityCode)
        {

            // Code 0 returns an empty DTO, while a non-zero code with no matching city returns
            // null from FirstOrDefault.
            if (cityCode == 0) return new CityDto();

            return _unitOfWork.CityRepo.GetAllQueryable().Where(x => x.CityCode == cityCode)
                .Select(p => new CityDto { CityCode = p.CityCode, Arabic_Name = p.Arabic_Name, Name = p.Name })
                .FirstOrDefault();
        }
        public IList<CountryDto> GetCountryAll()
        {
            var list = _unitOfWork.CountryRepo.GetAll();
            return list.Select(p => new CountryDto { Name = p.Name,Arabic_Name = p.Arabic_Name,CountryCode = p.CountryCode }).ToList();
        }

        public IList<UserTypeDto> GetUserTypeAll()
        {
            // Both bounds are stored configuration values converted with Convert.ToInt32, and the
            // range is inclusive. For example, start 10 and max 12 add 10, 11 and 12 after the
            // four fixed roles. If start is greater than max, nothing is added.
            var startUserTypeIndex = _unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(ConfigParametersKeys.WFStartUserTypeIndex);
            var maxUserTypeIndex = _unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(ConfigParametersKeys.WFMaxUserTypeIndex);
            var userTypes = new List<int>
            {
                (int)UserTypeEnum.HRManager,
                (int)UserTypeEnum.FCManager,
                (int)UserTypeEnum.GM,
                (int)UserTypeEnum.CEO
            };
           for (int i = Convert.ToInt32(startUserTypeIndex); i <= Convert.ToInt32(maxUserTypeIndex); i++)
                userTypes.Add(i);

            // The codes are joined with commas to form the IN list. Only rows with IsVisible=1 are
            // returned, and Arabic_Name is aliased so that Dapper fills ArabicName.
            var clause=string.Join(",", userTypes);
          
            var result = DapperDataLayer.Query<UserTypeDto>(DAL.Archive.ApplicationContext.ConnectionManager.BranchConnectionString, $@"select  UserTypeCode  as UserTypeCode
                                                                                                                     , Name as Name
                                                                                                                     , Arabic_Name as ArabicName
                                                                                                                  from UserType
                                                                                                                  where IsVisible=1 And UserTypeCode in({clause})").ToList();

            return result;
        }
        public IList<SecurityGroupDto> GetAllSecurityGroup()
        {
            var securityGroups = _unitOfWork.SecurityGroupRepo.GetAll();
            return securityGroups.Select(p =>
            new SecurityGroupDto {SecurityGroupCode=p.SecurityGroupCode, Name = p.Name ,Arabic_Name = p.Arabic_Name }).ToList();
        }
        public IList<SecurityUserDto> GetSecurityUserByGroupCode(int securityGroupCode)
        {
            // Returns only active users in the group. UserName is a display string made of the
            // login name, " _ ", and the name in the request language.
            return _unitOfWork.SecurityUserRepo.GetAllQueryable().Where(p => p.SecurityGroupCode == securityGroupCode).Where(p=>p.IsActive).Select(p =>
            new SecurityUserDto
            {
                SecurityUserCode = p.SecurityUserCode,
                UserName = p.UserName+" _ "+(HeaderDataProperties.IsArabicLanguage? p.Arabic_Name: p.Name), 
                Arabic_Name = p.Arabic_Name,
                Name = p.Name,
                
            }).ToList();
        }
        public List<int> GetPrivilegeGroupUserDetail(int privilegeGroupCode)
        {
            // Flattens the detail rows of the matching group into user codes. A code that matches
            // no group gives an empty list.
            return _unitOfWork.PrivilegeGroupRepo.GetAllQueryable().Where(p => p.PrivilegeGroupCode == privilegeGroupCode).SelectMany(p => p.PrivilegeGroupUserDetails).Select(p => p.UserCode).ToList();
        }


    }
}
