/*
 * Reads and updates each security user's archive storage quota. GetUserArchiveStorageSearch picks
 * section codes, either the one given or those of employees the acting user may see, builds one
 * DTO per employee with a security user, then fills FileSize through GetFileSizeForEachUser. Save
 * checks every quota against a configured ceiling and the row's Size, then edits only users whose
 * stored quota differs and commits once.
 */
using AutoMapper;
using BLL.Archive._IAppServices;
using DAL.Archive;
using DAL.Archive.Entities;
using DAL.Archive.Repositories;
using Microsoft.EntityFrameworkCore;
using Models.Archive.Resource;
using Models.Archive;
using SharedKernel.Archive;
using SharedKernel.Global;
using DALTATO.ExtensionMethods;
using DALTATO.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BLL.Archive.AppServices
{
    public class UserArchiveStorageAppService : IUserArchiveStorageAppService
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        #region Log data
        /// <summary>
        /// Set by the caller; Save copies it onto the unit of work before any edit, so the edits
        /// made there carry it.
        /// </summary>
        public LogData LogData { get; set; }
        #endregion

        public UserArchiveStorageAppService(IUnitOfWork unitOfWork
                                            , IMapper mapper
                                            )
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Null or empty input returns without touching the database. All rows are validated before
        /// any write, so one bad row throws and nothing is saved.
        /// </summary>
        public void Save(List<UserArchiveStorageDto> entityModels)
        {
            if(entityModels == null || !entityModels.Any())
            {
                return;
            }

            // The configured ceiling is read once per call, converted to an int, and compared with
            // every row.
            var defaultMaxStorage = Convert.ToInt32(_unitOfWork.ConfigParameterRepository.
                GetConfigParameterValueByKey(ConfigParametersKeys.ArcMaxStorageSizeForUserArchive));

            _unitOfWork.LogData = LogData;
            foreach (var item in entityModels)
            {
                // Example: ceiling 500 and MaxStorageSize 600 throws; a null MaxStorageSize makes
                // the lifted comparison false and passes.
                if(item.MaxStorageSize > defaultMaxStorage)
                {
                    throw new CustomException(ArchiveCommonRes.UserReachedMaxStorageSize);
                }
				
                // A null quota stays null, so the check below is false and skipped; otherwise
                // quota 100 with Size 120 throws.
                var maxStorageSize = item.MaxStorageSize == null ? (decimal?)null : Convert.ToDecimal(item.MaxStorageSize);
                if (maxStorageSize  < item.Size)
                {
                    throw new CustomException(ArchiveCommonRes.MsgValidStorageCapacity);
                }
            }
            // Repeated user codes collapse here, but the SingleOrDefault below still throws if two
            // rows share a code.
            var userCodes = entityModels.Select(x => x.UserCode).Distinct().ToList();
            if (!userCodes.Any())
            {
                return;
            }

            // Users are loaded once by code and matched in memory to their DTO; only those whose
            // stored quota differs are kept, so unchanged rows cause no edit or commit.
            var listOfFilteredEntities = _unitOfWork.SecurityUserRepo.GetAll().Where(x => userCodes.Contains(x.SecurityUserCode))
                .ToList()
                .Select(entity => new
                {
                    Entity = entity,
                    Dto = entityModels.SingleOrDefault(p => p.UserCode == entity.SecurityUserCode)
                })
                .Where(x => x.Dto != null && x.Entity.MaxStorageSize != x.Dto.MaxStorageSize)
                .ToList();
            if (!listOfFilteredEntities.Any())
            {
                return;
            }

            foreach (var item in listOfFilteredEntities)
            {
                item.Entity.MaxStorageSize = item.Dto.MaxStorageSize;
                _unitOfWork.SecurityUserRepo.Edit(item.Entity.SecurityUserCode, item.Entity);
            }
            _unitOfWork.Commit();
        }
        /// <summary>
        /// /to get list archive user storage size in function user archive storage
        /// 1- get section code for current user
        /// 2- get list of employee List in section
        /// 3- get list of users in list of employee
        /// 4- get  file size for each user
        /// </summary>
        /// <param name="sectionCode"></param>
        /// <param name="actionBy"></param>
        /// <param name="CountryCode"></param>
        /// <returns></returns>
        public List<UserArchiveStorageDto> GetUserArchiveStorageSearch(string sectionCode, int actionBy, string CountryCode)
        {
            // Read once; it picks Arabic or default names for both employee and section.
            bool isArabic = HeaderDataProperties.IsArabicLanguage;
            List<string> sectionCodes;
            // With no section given, sections come from employees the acting user may see in the
            // country, with blank codes dropped and repeats removed.
            if (string.IsNullOrWhiteSpace(sectionCode))
            {
                sectionCodes = _unitOfWork.CommonRepo.GetEmployeeByUserPrivilege(actionBy, CountryCode, true, false, true)
                .Select(x => x.SectionCode)
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Distinct()
                .ToList();
            }
            else
            {
                sectionCodes = new List<string>() { sectionCode };
            }

            // No section means an empty list and no employee query.
            if (!sectionCodes.Any())
            {
                return new List<UserArchiveStorageDto>();
            }
            // Inner joins leave out employees without a security user or a matching section; the
            // cast to int? lets the employee code match the user's nullable code.
            var lstEmp = (from emp in _unitOfWork.EmployeeRepo.GetAll()
                          join secUser in _unitOfWork.SecurityUserRepo.GetAll() on (int?)emp.EmployeeCode equals secUser.EmployeeCode
                          select new
                          {
                              emp = emp,
                              secUser = secUser
                          }
                ).Join(_unitOfWork.SectionRepo.GetAll(), a => a.emp.SectionCode, section => section.SectionCode, (a, section) => new { a, section })
                .Where(a => sectionCodes.Contains(a.a.emp.SectionCode))
                .Select(a => new UserArchiveStorageDto
                {
                    EmployeeCode = a.a.emp.EmployeeCode,
                    EmployeeName = isArabic ? a.a.emp.ArabicName : a.a.emp.Name,
                    SectionName = isArabic ? a.section.ArabicName : a.section.Name,
                    UserCode = a.a.secUser.SecurityUserCode,
                    MaxStorageSize = a.a.secUser.MaxStorageSize,
                })
                .ToList();

            // Each row's file size is a separate query.
            foreach (var emp in lstEmp)
            {
                emp.FileSize = GetFileSizeForEachUser(emp.UserCode);
            }
            return lstEmp;
        }

        /// <summary>
        /// Sums FileSize over every file whose folder belongs to the user; a user with no files
        /// gets 0.
        /// </summary>
        public decimal GetFileSizeForEachUser(int UserCode)
        {
            decimal totalSizeForUser = 0;
            var files = _unitOfWork.FileRepo.GetAllQueryable().Include(x => x.FolderCodeNavigation).Where(p => p.FolderCodeNavigation.UserCode == UserCode).Select(p => p.FileSize).ToList();
            foreach (var file in files)
            {
                totalSizeForUser += file;
            }
            return totalSizeForUser;
        }
    }
}
