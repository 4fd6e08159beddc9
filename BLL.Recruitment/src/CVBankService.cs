/*
 * Manages the recruitment CV bank. It reads candidate records with lookup names in the request's
 * language, searches and pages them, removes them, and saves offline CVs together with their
 * linked foreigner user, photo and CV file. Saving follows a fixed order: CheckValidation against
 * configuration flags, then SaveForeignerUser, which commits on its own, then the candidate
 * commit, then SaveCvFile, which needs the key produced by that commit. Queries that return
 * nothing throw CustomException with NotExistdata instead of returning an empty result. Every read
 * and write goes through the shared _unitOfWork, so each Commit persists whatever is pending in
 * it.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using BLL.Recruitment.Helper;
using DAL.Recruitment;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Microsoft.EntityFrameworkCore;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment; 
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging; 

namespace BLL.Recruitment.AppServices
{
    /// <summary>
    /// Besides the CV bank contract, it implements ILogData, so a caller can set LogData before a
    /// write and Remove passes it on to the unit of work.
    /// </summary>
    public class CVBankService : CommonFunctionsService, ICVBankService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;

        public int OperationResult { get; set; }
        /// <summary>
        /// Handed to the unit of work at the start of Remove, before anything is loaded or
        /// committed.
        /// </summary>
        public LogData? LogData { get; set; }
        public CVBankService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// Builds the DTO by hand from the repository's candidate details rather than through the
        /// mapper. The null-conditional operators turn a missing navigation into a null name.
        /// MilitaryStatusName is the exception: it becomes an empty string when MilitaryCode is
        /// null, while the other names come out null.
        /// </summary>
        public RecruitEmployeeDto GetDetails(int id)
        {
            RecruitEmployee? data = _unitOfWork.RecruitEmployeeRepository.GetCandidateDetials(id);
            RecruitEmployeeDto model = new RecruitEmployeeDto()
            {
                RecruitEmployeeCode = data.RecruitEmployeeCode,
                ForeignerUserCode = data.ForeignerUserCode,
                Arabic_Name = data.ForeignerUserNavigation?.Arabic_Name,
                Name = data.ForeignerUserNavigation?.Name,
                Email = data.ForeignerUserNavigation?.Email,
                PhoneNumber = data.ForeignerUserNavigation?.PhoneNumber,
                PersonalPhoto = data.ForeignerUserNavigation?.PersonalPhoto,
                IdentityNumber = data.IdentityNumber,
                BirthDate = data.BirthDate,
                GenderCode = data.GenderCode,

                NationalityCode = data.NationalityCode,
                NationalityName = HeaderDataProperties.IsSecondLang
                    ? data.NationalityNavigation?.Arabic_Name
                    : data.NationalityNavigation?.Name,
                CountryName = HeaderDataProperties.IsSecondLang
                    ? data.CountryNavigation?.Arabic_Name
                    : data.CountryNavigation?.Name,
                CityName = HeaderDataProperties.IsSecondLang
                    ? data.CityNavigation?.Arabic_Name
                    : data.CityNavigation?.Name,
                VisaStatusName = HeaderDataProperties.IsSecondLang
                    ? data.VisaStatusNavigation?.Arabic_Name
                    : data.VisaStatusNavigation?.Name,
                MaritalStatusName = HeaderDataProperties.IsSecondLang
                    ? data.MaritalStatuNavigation?.Arabic_Name
                    : data.MaritalStatuNavigation?.Name,
                MilitaryStatusName = (data.MilitaryCode != null ? (HeaderDataProperties.IsSecondLang
                ? data.MilitaryNavigation?.Arabic_Name
                : data.MilitaryNavigation?.Name) : string.Empty),
                DrivingLicenseIssuePlace = data.DrivingLicenseIssuePlace,
                CVFilePath = data.CVFilePath,
                MilitaryCode = data.MilitaryCode,
                MaritalCode = data.MaritalCode,
                CityCode = data.CityCode,
                CountryCode = data.CountryCode,
            };

            return model;
        }
        /// <summary>
        /// Treats both a null and an empty repository result as missing data, so callers never
        /// receive an empty list from this method.
        /// </summary>
        public IList<RecruitEmployeeDto> GetAll()
        {
            var data = _unitOfWork.CVBankRepository.GetAll();
            if (data == null || !data.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return _mapper.Map<IList<RecruitEmployeeDto>>(data);
        }
        /// <summary>
        /// Quick search and the detailed filters are exclusive. With IsQuickSearch true and text
        /// "ali", only the five-field substring match runs. With IsQuickSearch true but empty text,
        /// the detailed filters run instead, and each one applies only when its own value is set.
        /// </summary>
        public PagingResult<RecruitEmployeeDto> GetAllSearch(CVBankSearchDto search)
        {
            IQueryable<RecruitEmployee> query =
                _unitOfWork.CVBankRepository.GetAllQueryable().Include(x => x.ForeignerUserNavigation)
                    .Include(x => x.NationalityNavigation)
                    .Include(x => x.CountryNavigation)
                    .Include(x => x.CityNavigation)
                    .Include(x => x.VisaStatusNavigation)
                    .Include(x => x.MaritalStatuNavigation)
                    .Include(x => x.MilitaryNavigation).AsQueryable();

            // WhereIf repeats this same condition, so inside this branch the filter is always
            // applied.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // A candidate matches when the text occurs anywhere in the user's name, Arabic
                // name, email or phone, or in the identity number.
                query = query.AsQueryable().WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                    p => p.ForeignerUserNavigation.Name.Contains(search.SrchQuickSearch)
                         || p.ForeignerUserNavigation.Arabic_Name.Contains(search.SrchQuickSearch)
                         || p.IdentityNumber.Contains(search.SrchQuickSearch)
                         || p.ForeignerUserNavigation.Email.Contains(search.SrchQuickSearch)
                         || p.ForeignerUserNavigation.PhoneNumber.Contains(search.SrchQuickSearch));
            }
            else
            {
                // SrchOfflineAndOnline uses 1 for offline users only and 2 for online users only;
                // any other value leaves that filter off. The position filter keeps a candidate if
                // at least one of their experience rows has the requested position code.
                query = query.WhereIf(search.SrchNationalityCode.HasValue,
                        p => (int)p.NationalityCode == search.SrchNationalityCode)
                    .WhereIf(search.SrchCountryCode.HasValue, p => p.CountryCode == search.SrchCountryCode)
                    .WhereIf(search.SrchCityCode.HasValue, p => p.CityCode == search.SrchCityCode)
                    .WhereIf(search.SrchVisaStatusCode.HasValue, p => p.VisaStatusCode == search.SrchVisaStatusCode)
                    .WhereIf(search.SrchMaritalCode.HasValue, p => p.MaritalCode == search.SrchMaritalCode)
                    .WhereIf(search.SrchMilitaryCode.HasValue, p => p.MilitaryCode == search.SrchMilitaryCode)
                    .WhereIf(search.SrchOfflineAndOnline == 1, p => p.ForeignerUserNavigation.IsOffline)
                    .WhereIf(search.SrchOfflineAndOnline == 2, p => !p.ForeignerUserNavigation.IsOffline)
                    .WhereIf(!string.IsNullOrEmpty(search.SrchPositionCode),
                        p => p.RecruitEmployeeExperiances.Any(x => x.PositionCode == search.SrchPositionCode));
            }

            // The projection is applied to the IQueryable before paging, so ToPagingResult pages
            // the projected rows. The language flag decides whether Arabic or default names are
            // chosen. CountryKey stays null when the user has no linked country.
            var model = query.Select(p => new RecruitEmployeeDto()
            {
                RecruitEmployeeCode = p.RecruitEmployeeCode,
                ForeignerUserCode = p.ForeignerUserCode,
                Arabic_Name = p.ForeignerUserNavigation.Arabic_Name,
                Name = p.ForeignerUserNavigation.Name,
                Email = p.ForeignerUserNavigation.Email,
                PhoneNumber = p.ForeignerUserNavigation.PhoneNumber,
                CountryKey = p.ForeignerUserNavigation.Country != null ? p.ForeignerUserNavigation.Country.CountryKey : null,
                IdentityNumber = p.IdentityNumber,
                PersonalPhoto = p.ForeignerUserNavigation.PersonalPhoto,
                BirthDate = p.BirthDate,
                GenderCode = p.GenderCode,
                NationalityName = HeaderDataProperties.IsSecondLang
                    ? p.NationalityNavigation.Arabic_Name
                    : p.NationalityNavigation.Name,
                CountryName = HeaderDataProperties.IsSecondLang
                    ? p.CountryNavigation.Arabic_Name
                    : p.CountryNavigation.Name,
                CityName = HeaderDataProperties.IsSecondLang
                    ? p.CityNavigation.Arabic_Name
                    : p.CityNavigation.Name,
                VisaStatusName = HeaderDataProperties.IsSecondLang
                    ? p.VisaStatusNavigation.Arabic_Name
                    : p.VisaStatusNavigation.Name,
                MaritalStatusName = HeaderDataProperties.IsSecondLang
                    ? p.MaritalStatuNavigation.Arabic_Name
                    : p.MaritalStatuNavigation.Name,
                MilitaryStatusName = (p.MilitaryCode != null ? (HeaderDataProperties.IsSecondLang
                        ? p.MilitaryNavigation.Arabic_Name
                        : p.MilitaryNavigation.Name)
                    : string.Empty)
            }).
               ToPagingResult(search.PagingRequest)
               ;

            // The pattern is true both when Items is null and when it holds zero rows, so an empty
            // page raises the not-found exception.
            if (model.Items is not { Count: > 0 })
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return _mapper.Map<PagingResult<RecruitEmployeeDto>>(model);
        }

        /// <summary>
        /// Uses the CV bank repository's plain lookup and the AutoMapper profile, unlike
        /// GetDetails, which builds its DTO field by field.
        /// </summary>
        public RecruitEmployeeDto GetById(int id)
        {
            var data = _unitOfWork.CVBankRepository.GetById(id);
            if (data != null)
            {
                return _mapper.Map<RecruitEmployeeDto>(data);
            }
            else
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
        }

        /// <summary>
        /// The repository applies the search filters. This method projects and pages the result.
        /// Null grade, evaluation status and passed stages become 0. The work site is shown by the
        /// name of the country its site belongs to.
        /// </summary>
        public PagingResult<ApplyForJobDto> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search)
        {
            var query = _unitOfWork.CVBankRepository.GetCandidatesAppliedJobsByRecJob(search);

            var model = query.Select(p => new ApplyForJobDto()
            {
                ApplyForJobCode = p.ApplyForJobCode,
                RecruitJobCode = p.RecruitJobCode,
                ForeignerUserCode = p.ForeignerUserCode,
                IsSubmitted = p.IsSubmitted,
                TotalGrade = p.TotalGrade ?? 0,
                EvaluationStatus = (byte?)(p.EvaluationStatus ?? 0),
                HaveOffers = p.HaveOffers,
                IsHired = p.IsHired,
                PassedStages = (byte?)(p.PassedStages ?? 0),
                WorkSiteName = HeaderDataProperties.IsSecondLang
                    ? p.RecruitJobNavigation.WorkSiteNavigation.CountryNavigation.Arabic_Name
                    : p.RecruitJobNavigation.WorkSiteNavigation.CountryNavigation.Name,
                PositionName = HeaderDataProperties.IsSecondLang
                    ? p.RecruitJobNavigation.PositionNavigation.Arabic_Name
                    : p.RecruitJobNavigation.PositionNavigation.Name,
                NewEmployeesRequestCode = p.RecruitJobNavigation.NewEmployeesRequestCode,
            }).
                ToPagingResult(search.PagingRequest)
               ;

            if (model.Items is not { Count: > 0 })
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }

            return model;

        }

        /// <summary>
        /// Returns the value of Commit. A missing id throws before anything is marked for removal,
        /// so nothing is committed in that case.
        /// </summary>
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;

            RecruitEmployee? data = _unitOfWork.CVBankRepository.GetById(id);
            if (data == null)
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            _unitOfWork.CVBankRepository.Remove(data);

            return _unitOfWork.Commit();


        }

        /// <summary>
        /// A RecruitEmployeeCode above zero means an edit. The ForeignerUserCode is then taken from
        /// the stored record rather than from the client, and copied into the model so
        /// SaveForeignerUser edits that same user. For a new CV, the user is created and committed
        /// first, because the candidate row needs the user's generated code.
        /// </summary>
        public int SaveOfflineCv(RecruitEmployeeDto model, int actionBy)
        {

            CheckValidation(model);
            RecruitEmployee? data = _mapper.Map<RecruitEmployee>(model);
            if (model.RecruitEmployeeCode > 0)
            {
                data.ForeignerUserCode = _unitOfWork.RecruitEmployeeRepository.GetById(data.RecruitEmployeeCode).ForeignerUserCode;

                model.ForeignerUserCode = data.ForeignerUserCode;
                SaveForeignerUser(model);

                _unitOfWork.RecruitEmployeeRepository.Edit(data);
            }
            else
            {
                int foreignerUserCode = SaveForeignerUser(model);
                // When SaveForeignerUser returns 0, no candidate row is added, yet Commit and
                // SaveCvFile below still run.
                if (foreignerUserCode != 0)
                {
                    data.ForeignerUserCode = foreignerUserCode;

                    _unitOfWork.RecruitEmployeeRepository.Add(data);
                }

            }
            _unitOfWork.Commit();
            // Read back after Commit, so a new candidate carries the key that SaveCvFile uses as
            // its folder name.
            model.RecruitEmployeeCode = data.RecruitEmployeeCode;
            SaveCvFile(model, actionBy);
            return data.RecruitEmployeeCode;
        }

        /// <summary>
        /// Loads all seven flags in one call. Single throws if a key is missing or duplicated, and
        /// Convert.ToBoolean accepts only "True" or "False", in any case, or null, which gives
        /// false. Gender and identity number are required only when both their Show and IsRequired
        /// flags are true. Birth date, marital status and city are required whenever their display
        /// flag is true.
        /// </summary>
        private void CheckValidation(RecruitEmployeeDto model)
        {

            List<string> ConfigurationParemeters = new List<string> {
                ConfigurationParameter.Rec_DisplayBirthDate.ToString(), ConfigurationParameter.ShowGender.ToString(), ConfigurationParameter.ShowMaritalStatus.ToString(),
                ConfigurationParameter.ShowIdentityNumber.ToString(), ConfigurationParameter.IsIdentityNumberRequired.ToString(), ConfigurationParameter.IsGenderRequired.ToString(), ConfigurationParameter.ShowResidenceCity.ToString()};
            var ConfigParemeters = _unitOfWork.ConfigParameterRepository.GetConfigParameterByIdz(ConfigurationParemeters);
            if (Convert.ToBoolean(ConfigParemeters.Single(p => p.ConfigKey == ConfigurationParameter.Rec_DisplayBirthDate.ToString()).ConfigValue))
            {
                if (!model.BirthDate.HasValue)
                {
                    throw new CustomException(RecruitmentCommonRes.BirthDateRequired);
                }
            }
            bool ShowGender = Convert.ToBoolean(ConfigParemeters.Single(p => p.ConfigKey == ConfigurationParameter.ShowGender.ToString()).ConfigValue);
            if (Convert.ToBoolean(ConfigParemeters.Single(p => p.ConfigKey == ConfigurationParameter.IsGenderRequired.ToString()).ConfigValue) && ShowGender)
            {
                if (!model.GenderCode.HasValue)
                {
                    throw new CustomException(RecruitmentCommonRes.GenderRequired);
                }
            }
            if (Convert.ToBoolean(ConfigParemeters.Single(p => p.ConfigKey == ConfigurationParameter.ShowMaritalStatus.ToString()).ConfigValue))
            {
                if (!model.MaritalCode.HasValue)
                {
                    throw new CustomException(RecruitmentCommonRes.MaritalRequired);
                }
            }

            bool ShowIdentityNumber = Convert.ToBoolean(ConfigParemeters.Single(p => p.ConfigKey == ConfigurationParameter.ShowIdentityNumber.ToString()).ConfigValue);
            if (Convert.ToBoolean(ConfigParemeters.Single(p => p.ConfigKey == ConfigurationParameter.IsIdentityNumberRequired.ToString()).ConfigValue) && ShowIdentityNumber)
            {
                if (string.IsNullOrEmpty(model.IdentityNumber))
                {
                    throw new CustomException(RecruitmentCommonRes.IdentityNumberRequired);
                }
            }

            if (Convert.ToBoolean(ConfigParemeters.Single(p => p.ConfigKey == ConfigurationParameter.ShowResidenceCity.ToString()).ConfigValue))
            {
                if (!model.CityCode.HasValue)
                {
                    throw new CustomException(RecruitmentCommonRes.CityRequired);
                }
            }
        }

        /// <summary>
        /// Returns the foreigner user's code after its own Commit, which is separate from the
        /// caller's later commit. The email count leaves out the user's own code. On edit, the
        /// user's current email therefore doesn't count against itself. On create, every user with
        /// that email counts.
        /// </summary>
        private int SaveForeignerUser(RecruitEmployeeDto model)
        {

            var sameEmailCount = _unitOfWork.ForeignerUsersRepository.GetAllQueryable().Where(f => f.Email == model.Email && f.ForeignerUserCode != model.ForeignerUserCode).Count();

            ForeignerUser foreignerUserEntity = new ForeignerUser
            {
                UserName = model.Email.Split('@')[0],
                Email = model.Email,
                Name = model.Name,
                Arabic_Name = model.Arabic_Name,
                PhoneNumber = model.PhoneNumber,
                CountryCode = model.ForeignerUserCountryCode,
                IsActive = true,
                IsOffline = true
            };
            // A photo path is turned into a base64 data URI, so the stored value no longer depends
            // on the temp file that is deleted after the commit.
            if (!string.IsNullOrEmpty(model.PersonalPhoto))
            {
                foreignerUserEntity.PersonalPhoto = GetUserImage(model.PersonalPhoto);
            }
            if (model.ForeignerUserCode > 0)
            {
                if (sameEmailCount > 0)//for edit data if attached mail already exists
                {
                    throw new CustomException(RecruitmentCommonRes.MsgEmailIsExist);
                }
                foreignerUserEntity.ForeignerUserCode = model.ForeignerUserCode;
                ForeignerUser? User = _unitOfWork.ForeignerUsersRepository.GetById(foreignerUserEntity.ForeignerUserCode);
                // The entity is built new here, so the stored password and offline flag are copied
                // in; without this the edit would overwrite them with the defaults set above.
                foreignerUserEntity.Password = User.Password;
                foreignerUserEntity.IsOffline = User.IsOffline;
                _unitOfWork.ForeignerUsersRepository.Edit(foreignerUserEntity);
            }
            else
            {
                if (sameEmailCount > 0)
                {
                    throw new CustomException(RecruitmentCommonRes.MsgEmailIsExist);
                }
                // Only new users take their password from the model, and they start with IsOffline
                // true, as set in the initializer.
                foreignerUserEntity.Password = model.ForeignerUserPassword;
                _unitOfWork.ForeignerUsersRepository.Add(foreignerUserEntity);
            }
            _unitOfWork.Commit();

            // Runs only after the commit, so the uploaded temp photo is deleted once its data URI
            // has been saved.
            ClearTempImage(model.PersonalPhoto);
            return foreignerUserEntity.ForeignerUserCode;
        }
        /// <summary>
        /// Validates against the display flags, then adds the mapped row and returns the value of
        /// Commit.
        /// </summary>
        public int AddEmployeeExperianceCv(RecruitEmployeeExperianceDto model)
        {
            ValidationBeforSave(model);
            RecruitEmployeeExperiance data = _mapper.Map<RecruitEmployeeExperiance>(model);
            _unitOfWork.RecruitEmployeeExperianceRepo.Add(data);

            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Passes the mapped row's own key to Edit, so the key inside the DTO chooses which
        /// experience row is changed.
        /// </summary>
        public int EditEmployeeExperianceCv(RecruitEmployeeExperianceDto model)
        {
            ValidationBeforSave(model);

            RecruitEmployeeExperiance data = _mapper.Map<RecruitEmployeeExperiance>(model);
            _unitOfWork.RecruitEmployeeExperianceRepo.Edit(data.RecruitEmployeeExperianceCode, data);

            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Same configuration pattern as CheckValidation. Company size is required when
        /// Rec_DisplayCompanySize is true, and the company domain when Rec_DisplayCompanyDomain is
        /// true. A missing key or a non-boolean value throws.
        /// </summary>
        private void ValidationBeforSave(RecruitEmployeeExperianceDto model)
        {
            List<string> ConfigurationParemeters = new List<string> { 
                ConfigurationParameter.Rec_DisplayCompanySize.ToString(),
                ConfigurationParameter.Rec_DisplayCompanyDomain.ToString() };

            var ConfigParemeters = _unitOfWork.ConfigParameterRepository.GetConfigParameterByIdz(ConfigurationParemeters);
            bool ShowCompanySize = Convert.ToBoolean(ConfigParemeters.Single(p => p.ConfigKey == ConfigurationParameter.Rec_DisplayCompanySize.ToString()).ConfigValue);
            if (ShowCompanySize && string.IsNullOrEmpty(model.CompanySize))
            {
                throw new CustomException(RecruitmentCommonRes.CompanySizeRequired);
            }
            if (Convert.ToBoolean(ConfigParemeters.Single(p => p.ConfigKey == ConfigurationParameter.Rec_DisplayCompanyDomain.ToString()).ConfigValue))
            {
                if (!model.CompanyDomainCode.HasValue)
                {
                    throw new CustomException(RecruitmentCommonRes.CompanyDomainRequired);
                }
            }
        }

        /// <summary>
        /// Moves the uploaded CV from the acting user's temp folder into the candidate's folder.
        /// The candidate folder is RecruitmentFolder plus "/PersonalData" plus the candidate code
        /// in the configured format; with a format of "D6", code 42 becomes "000042".
        /// RecruitEmployeeCode must have a value here, or .Value throws.
        /// </summary>
        private void SaveCvFile(RecruitEmployeeDto model, int actionBy)
        {
            string foderPath = Path.Combine(DAL.Recruitment.ApplicationContext.AppConfiguration.RecruitmentFolder + "/PersonalData", model.RecruitEmployeeCode.Value.ToString(DAL.Recruitment.ApplicationContext.AppConfiguration.StringRecruitFileFormatCode));

            // The temp folder name is appended to TempArchiveFolder by plain concatenation, with
            // no separator added, so the configured path must end with one.
            var tempFolderName = actionBy.ToString(DAL.Recruitment.ApplicationContext.AppConfiguration.StringRecruitFileFormatCode);
            if (!string.IsNullOrEmpty(model.CVFilePath))
            {
                string sourceFile = Path.Combine(DAL.Recruitment.ApplicationContext.AppConfiguration.TempArchiveFolder + tempFolderName, model.CVFilePath);
                string destFile = Path.Combine(foderPath, model.CVFilePath);

                // When the temp file is missing, nothing moves and the cleanup below still runs.
                if (File.Exists(sourceFile))
                {
                    if (!Directory.Exists(foderPath))
                    {
                        Directory.CreateDirectory(foderPath);
                    }
                    // The two-argument File.Move throws when the target exists, so an older file
                    // with the same name is deleted first.
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile);
                    }

                    File.Move(sourceFile, destFile);
                }
            }

            // Leaves only the current CV in the folder. Every file whose name differs from
            // CVFilePath is deleted, so when CVFilePath is null or empty the folder is emptied.
            if (Directory.Exists(foderPath))
            {
                var dir = new DirectoryInfo(foderPath);
                var filesToDelete = dir.GetFiles().Where(file => model.CVFilePath != file.Name);
                foreach (var file in filesToDelete)
                {
                    file.Delete();
                }
            }
        }



        /// <summary>
        /// A value that is already a data URI is returned unchanged. Otherwise it is treated as a
        /// path relative to ErpPhysicalPath, with leading slashes and backslashes stripped. The
        /// file is read, compressed and encoded with a "data:image/gif" prefix, whatever its actual
        /// format. ReadAllBytes throws if the file is missing.
        /// </summary>
        public string GetUserImage(string userImage)
        {
            if (userImage.StartsWith("data:image"))
            {
                return userImage;
            }

            string relativePath = userImage.TrimStart('/', '\\');

            var compressedImageBytes = BLL.Recruitment.Helper.HelperMethods.CompressImage(System.IO.File.ReadAllBytes(Path.Combine(DAL.Recruitment.ApplicationContext.AppConfiguration.ErpPhysicalPath, relativePath)));

            return "data:image/gif;base64," + Convert.ToBase64String(compressedImageBytes);
        }


        /// <summary>
        /// Resolves the path the same way as GetUserImage and deletes the file if it exists. Null
        /// or empty input returns at once, and a path that matches no file leaves everything
        /// untouched.
        /// </summary>
        private void ClearTempImage(string userImage)
        {
            if (string.IsNullOrEmpty(userImage))
            {
                return;
            }

            string relativePath = userImage.TrimStart('/', '\\');

            string imagePath = Path.Combine(DAL.Recruitment.ApplicationContext.AppConfiguration.ErpPhysicalPath, relativePath);

            if (File.Exists(imagePath))
            {
                File.Delete(imagePath);
            }
        }

    }
}
