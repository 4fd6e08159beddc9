/*
 * Handles job offers made to candidates for recruitment jobs. It reads offers, candidate data and
 * offer parameters through the unit-of-work repositories, maps entities to DTOs with AutoMapper,
 * and writes changes with a Commit after each one. GetJobOfferNew builds an unsaved draft offer
 * from the job, its parameters, an email template, the detail values of the candidate's latest
 * offer and the candidate's name and email. SaveJobOffer commits the offer before it moves an
 * uploaded attachment into a folder named after the offer's code, because that code must exist
 * first. The workflow path (AddJobOfferFromWF) creates or updates the foreigner user and the
 * personal data record before it writes the offer.
 */
using AutoMapper;
using BLL.Recruitment._IAppServices;
using BLL.Recruitment.Helper;
using DAL.Recruitment;
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using Models.Recruitment;
using Models.Recruitment.Resource;
using SharedKernel.BLL;
using SharedKernel.Global.Helper;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BLL.Recruitment.AppServices
{
    /// <summary>
    /// The same unit of work goes to the base CommonFunctionsService, which supplies
    /// GetClientDateTime for stamping new drafts.
    /// </summary>
    public class JobOfferService : CommonFunctionsService, IJobOfferService, ILogData
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IMapper _mapper;
        public LogData LogData { get; set; }


        public JobOfferService(IUnitOfWork unitOfWork, IMapper mapper) : base(unitOfWork)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        /// <summary>
        /// The repository's page is returned unchanged, but a page whose Items is null or empty
        /// raises a CustomException with the not-existing-data message, so callers get an exception
        /// rather than an empty page for a search with no matches.
        /// </summary>
        public PagingResult<RecruitJobCandidatesDto> GetCandidatesForJobOffer(RecruitJobCandidatesSearchDto search)
        {

            var result = _unitOfWork.JobOfferRepository.GetCandidatesForJobOffer(search);
            if (result.Items == null || !result.Items.Any())
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            return result;


        }

        public List<JobOfferDto> GetJobOffer(int recruitJobCode, int foreignerUserCode)
        {

            var jobOffer = _unitOfWork.JobOfferRepository.GetJobOffer(recruitJobCode, foreignerUserCode);
            var result = _mapper.Map<List<JobOfferDto>>(jobOffer);
            // Only one branch of the ternary runs, so each offer costs one user lookup by
            // CreatedBy. CreatedBy must be set on every mapped offer, because .Value on an empty
            // nullable throws InvalidOperationException.
            result.ForEach(p =>
            {
                p.CreatedByName = HeaderDataProperties.IsSecondLang
                ? _unitOfWork.SecurityUserRepository.GetById(p.CreatedBy.Value).Arabic_Name
                : _unitOfWork.SecurityUserRepository.GetById(p.CreatedBy.Value).Name;
            });
            return result;


        }

        public JobOfferDto GetOfferDetailsById(int jobOfferCode)
        {

            // A missing offer raises CustomException here instead of giving null; GetJobOfferNew
            // relies on this when it loads the latest offer.
            var jobOffer = _unitOfWork.JobOfferRepository.GetOfferDetailsById(jobOfferCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);
            return _mapper.Map<JobOfferDto>(jobOffer);

        }

        /// <summary>
        /// Bundles three separate lookups into one DTO. GetJobOfferNew copies its name, email, job
        /// name and serial number into the draft. The repository must return the candidate with
        /// ForeignerUserNavigation loaded, because that object is dereferenced without a null
        /// check.
        /// </summary>
        public CandidateJobOfferDataDto GetCandidateJobOfferData(int recruitJobCode, int foreignerUserCode)
        {
            string jobName = _unitOfWork.RecruitJobRepository.GetJobName(recruitJobCode);
            var candidateData = _unitOfWork.RecruitEmployeeRepository.GetCandidateNameAndEmail(foreignerUserCode);
            int maxSerialNumber = _unitOfWork.JobOfferRepository.GetMaxSerialNumber(foreignerUserCode, recruitJobCode);
            return new CandidateJobOfferDataDto
            {
                RecruitJobName = jobName,
                CandidateName = HeaderDataProperties.IsSecondLang ? candidateData.ForeignerUserNavigation.Arabic_Name : candidateData.ForeignerUserNavigation.Name,
                CandidateEmail = candidateData.ForeignerUserNavigation.Email,
                MaxSerialNumber = maxSerialNumber
            };
        }

        public List<RecruitJobOfferParameterDto> GetJobOfferParameters(int recruitJobCode)
        {
            var jobOfferParameter = _unitOfWork.JobOfferRepository.GetJobOfferParameters(recruitJobCode);

            // Flattens each parameter link into a DTO, taking name, type and OrderNo (exposed as
            // StepNumber) from the navigation. GetJobOfferNew iterates this list to create one
            // detail row per parameter.
            return jobOfferParameter.Select(p => new RecruitJobOfferParameterDto
            {
                Name = p.JobOfferParameterNavigation.Name,
                Arabic_Name = p.JobOfferParameterNavigation.Arabic_Name,
                ParameterType = p.JobOfferParameterNavigation.ParameterType,
                StepNumber = p.JobOfferParameterNavigation.OrderNo,
                JobOfferParameterCode = p.JobOfferParameterCode,
            }).ToList() ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);

        }

        public int SaveJobOffer(JobOfferDto model)
        {
            // SerialNumber is taken from the repository on every save, for both insert and edit,
            // so any serial number sent in the model is replaced.
            model.SerialNumber = _unitOfWork.JobOfferRepository.GetMaxSerialNumber(model.ForeignerUserCode, model.RecruitJobCode);
            var entityModal = _mapper.Map<JobOffer>(model);

            // A JobOfferCode decides the path: a value means edit, null means insert.
            if (model.JobOfferCode != null)
            {
                _unitOfWork.JobOfferRepository.Edit(entityModal);
            }
            else
            {
                _unitOfWork.JobOfferRepository.Add(entityModal);

            }
            // Commit must run before JobOfferCode is read back, so that an inserted offer has its
            // generated key. SaveAttachementFile names the target folder after that key.
            var result = _unitOfWork.Commit();
            model.JobOfferCode = entityModal.JobOfferCode;
            // The file step runs only when a file name was supplied; the method returns the Commit
            // result either way.
            if (model.OfferFileName != null)
            {
                SaveAttachementFile(model);

            }
            return result;
        }

        /// <summary>
        /// Moves the uploaded offer file from the current user's temp folder into the offer's
        /// folder, then removes every other file in that folder.
        /// </summary>
        private void SaveAttachementFile(JobOfferDto model)
        {
            string rootFolderPath = AppConfiguration.RecruitmentFolderJobOffer;

            // The folder name is the offer code formatted with StringRecruitFileFormatCode; for
            // example, a format of "D6" would turn code 42 into 000042. GetJobOfferAttachmentFile
            // uses the same formatting to read the file back.
            string folderPath = Path.Combine(rootFolderPath, model.JobOfferCode.GetValueOrDefault().ToString(AppConfiguration.StringRecruitFileFormatCode));
            // TempArchiveFolder and CurrentUserFolderName are joined by plain string
            // concatenation, not Path.Combine, so any separator between them must come from the
            // configured values.
            var tempFilePath = CombineWithinFolder(AppConfiguration.TempArchiveFolder + AppConfiguration.CurrentUserFolderName, model.OfferFileName);
            var finalFilePath = CombineWithinFolder(folderPath, model.OfferFileName);
            // When no temp file exists, nothing is moved, but the cleanup below still runs on an
            // existing folder.
            if (File.Exists(tempFilePath))
            {
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }
                // File.Move without an overwrite flag throws IOException when the destination
                // exists, so an earlier file with the same name is deleted first.
                if (File.Exists(finalFilePath))
                {
                    File.Delete(finalFilePath);
                }
                File.Move(tempFilePath, finalFilePath);
            }


            // After this loop the folder holds at most the one file whose name equals
            // OfferFileName. The comparison is ordinal and case-sensitive, so a file that differs
            // only in letter case is deleted.
            if (Directory.Exists(folderPath))
            {
                DirectoryInfo directoryInfo = new(folderPath);
                foreach (var file in directoryInfo.GetFiles())
                {
                    if (model.OfferFileName != file.Name)
                    {
                        file.Delete();
                    }
                }
            }
        }

        public int UpdateJobOfferSendEmail(JobOfferDto model)
        {
            // The whole DTO is mapped to an entity; which columns change is left to the
            // repository's UpdateJobOfferSendEmail.
            var entityModal = _mapper.Map<JobOffer>(model);

            _unitOfWork.JobOfferRepository.UpdateJobOfferSendEmail(entityModal);

            return _unitOfWork.Commit();
        }

        public int CancelJobOffer(int jobOfferCode)
        {
            // The offer must exist, because its status is set straight away. The change is
            // persisted through JobOfferChangeStatus, not a general Edit.
            var offer = _unitOfWork.JobOfferRepository.GetOfferDetailsById(jobOfferCode);
            offer.OfferStatus = (byte)Models.Recruitment.LookupItems.OfferStatus.Canceled;
            _unitOfWork.JobOfferRepository.JobOfferChangeStatus(offer);
            return _unitOfWork.Commit();
        }

        public int GetMaxJobOfferCode(int recruitJobCode, int foreignerUserCode)
        {
            // Passes straight through to the repository.
            return _unitOfWork.JobOfferRepository.GetMaxJobOfferCode(recruitJobCode, foreignerUserCode);
        }

        public RecruitEmployeeDto GetCandidateDetails(int id, int recruitJobCode)
        {
            // Joins the candidate's personal record with the application row for this job. The row
            // is matched on both the job code and id as the foreigner user code, and the first
            // match is used.
            RecruitEmployee candidate = _unitOfWork.RecruitEmployeeRepository.GetCandidateDetials(id);
            var existingJobForm = _unitOfWork.ApplyForJobsRepository.GetAllQueryable()
                                        .Where(x => x.RecruitJobCode == recruitJobCode && x.ForeignerUserCode == id)
                                        .FirstOrDefault();

            // Lookup names follow IsSecondLang. GenderName shows the male label only when
            // GenderCode equals Genders.Male; any other value, including null, shows the female
            // label. MilitaryStatusName is an empty string when MilitaryCode is null. The summary,
            // AI status and match percentage come from the application row, so such a row must
            // exist.
            RecruitEmployeeDto RecruitEmployeeData = new()
            {
                RecruitEmployeeCode = candidate.RecruitEmployeeCode,
                ForeignerUserCode = candidate.ForeignerUserCode,
                Arabic_Name = candidate.ForeignerUserNavigation?.Arabic_Name,
                Name = candidate.ForeignerUserNavigation?.Name,
                Email = candidate.ForeignerUserNavigation?.Email,
                PhoneNumber = candidate.ForeignerUserNavigation?.PhoneNumber,
                CountryKey = candidate.ForeignerUserNavigation?.Country?.CountryKey,
                PersonalPhoto = candidate.ForeignerUserNavigation?.PersonalPhoto,
                IdentityNumber = candidate.IdentityNumber,
                BirthDate = candidate.BirthDate,
                GenderCode = candidate.GenderCode,
                GenderName = candidate.GenderCode?.ToInt() == (int)Genders.Male ? RecruitmentCommonRes.Malelabel : RecruitmentCommonRes.Femalelabel,
                NationalityCode = candidate.NationalityCode,
                NationalityName = HeaderDataProperties.IsSecondLang ? candidate.NationalityNavigation?.Arabic_Name : candidate.NationalityNavigation?.Name,
                CountryName = HeaderDataProperties.IsSecondLang ? candidate.CountryNavigation?.Arabic_Name : candidate.CountryNavigation?.Name,
                CityName = HeaderDataProperties.IsSecondLang ? candidate.CityNavigation?.Arabic_Name : candidate.CityNavigation?.Name,
                VisaStatusName = HeaderDataProperties.IsSecondLang ? candidate.VisaStatusNavigation?.Arabic_Name : candidate.VisaStatusNavigation?.Name,

                MaritalStatusName = HeaderDataProperties.IsSecondLang ? candidate.MaritalStatuNavigation?.Arabic_Name : candidate.MaritalStatuNavigation?.Name,
                MilitaryStatusName = candidate.MilitaryCode == null ? string.Empty : (HeaderDataProperties.IsSecondLang ? candidate.MilitaryNavigation?.Arabic_Name : candidate.MilitaryNavigation?.Name),
                DrivingLicenseIssuePlace = candidate.DrivingLicenseIssuePlace,
                CVFilePath = candidate.CVFilePath,
                CVFilePathUrl = HelperMethods.GetPersonalDataPhotoFileURL(candidate.RecruitEmployeeCode, candidate.CVFilePath),

                MilitaryCode = candidate.MilitaryCode,
                MaritalCode = candidate.MaritalCode,
                CityCode = candidate.CityCode,
                CountryCode = candidate.CountryCode,
                SmurmyCV = existingJobForm.SmurmyCV,
                AiApprovalStatus = existingJobForm.AiApprovalStatus,
                MatchjobPercentage = existingJobForm.MatchjobPercentage,
                AiApprovalStatusName = HelperMethods.GetAiApprovalStatusName(existingJobForm.AiApprovalStatus)
            };

            return RecruitEmployeeData;
        }

        public CandidateDetailsWithGeneralQuestionDataDto CandidateDetailsWithGeneralQuestion(int id, int recruitJobCode)
        {
            CandidateDetailsWithGeneralQuestionDataDto candidateDetailsWithGeneralQuestionData = new();
            candidateDetailsWithGeneralQuestionData.RecruitEmployee = GetCandidateDetails(id, recruitJobCode);

            // The stored setting is parsed with Convert.ToBoolean: "True" or "true" enable it,
            // "False" or null disable it, and any other text throws FormatException.
            bool isQuestionDisplayed = Convert.ToBoolean(_unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(nameof(ConfigParameter.Rec_DisplayGeneralQuestion)));

            if (isQuestionDisplayed)
            {
                // Experiences are keyed by employee code, so the foreigner user code id is
                // translated first.
                int recruitEmployeeCode = _unitOfWork.JobOfferRepository.GetEmployeeCodeCodeByForeignerUserCode(id);

                // Keeps only the first experience recorded for this job and employee, or null when
                // there is none. CompanySize is built from the size range, for example " From 10
                // To 50" in English.
                RecruitEmployeeExperianceDto? employeeExperiance = _unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeExperiances(recruitEmployeeCode).Where(p => p.RecruitJobCode == recruitJobCode && p.RecruitEmployeeCode == recruitEmployeeCode)
               .Select(p => new RecruitEmployeeExperianceDto
               {
                   RecruitEmployeeExperianceCode = p.RecruitEmployeeExperianceCode,
                   RecruitEmployeeCode = p.RecruitEmployeeCode,
                   PositionName = HeaderDataProperties.IsSecondLang ? p.PositionCodeNavigation.Arabic_Name : p.PositionCodeNavigation.Name,
                   CompanyDomainName = HeaderDataProperties.IsSecondLang ? p.CompanyDomainCodeNavigation.Arabic_Name : p.CompanyDomainCodeNavigation.Name,
                   CompanyName = p.CompanyName,
                   JobDescription = p.JobDescription,

                   CompanySizeCode = p.CompanySizeCode,
                   CompanySize = HeaderDataProperties.IsSecondLang ? " من " + p.CompanySizeCodeNavigation.FromSize + " الى " + p.CompanySizeCodeNavigation.ToSize : " From " + p.CompanySizeCodeNavigation.FromSize + " To " + p.CompanySizeCodeNavigation.ToSize,
                   TillNow = p.TillNow,
                   FromDate = p.FromDate,
                   ToDate = p.ToDate,
                   IsHotel = p.IsHotel,
                   Area = p.Area,
                   PreviousSalary = p.PreviousSalary,
                   JobName = p.JobName,
                   RoomNumber = p.RoomNumber,
                   AverageServiceAllowance = p.AverageServiceAllowance
               })
               .FirstOrDefault();
                // EmployeeExperiance stays null when the setting is off or nothing matched.
                candidateDetailsWithGeneralQuestionData.EmployeeExperiance = employeeExperiance;
            }

            return candidateDetailsWithGeneralQuestionData;
        }

        public CandidateDetailDto CandidateDetails(int id, int recruitJobCode)
        {
            CandidateDetailsWithGeneralQuestionDataDto candidateDetailsWithGeneralQuestionData = CandidateDetailsWithGeneralQuestion(id, recruitJobCode);
            // This result is never null here, because CandidateDetailsWithGeneralQuestion always
            // creates it.
            if (candidateDetailsWithGeneralQuestionData == null)
            {
                return null!;
            }
            // The employee code is taken from the experience record. When general questions are
            // disabled or no experience matched, contacts and references come back as empty lists
            // even if the candidate has some.
            int? recruitEmployeeCode = candidateDetailsWithGeneralQuestionData.EmployeeExperiance?.RecruitEmployeeCode;
            CandidateDetailDto candidateDetailDto = new CandidateDetailDto();
            candidateDetailDto.EmployeeExperiance = candidateDetailsWithGeneralQuestionData.EmployeeExperiance;
            candidateDetailDto.RecruitEmployee = candidateDetailsWithGeneralQuestionData.RecruitEmployee;
            candidateDetailDto.RecruitEmployeeContacts = recruitEmployeeCode.HasValue ? (_unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeContacts(recruitEmployeeCode.Value).Select(p => new RecruitEmployeeContactDto
            {
                RecruitEmployeeContactCode = p.RecruitEmployeeContactCode,
                RecruitEmployeeCode = p.RecruitEmployeeCode,
                ContactTypeName = HeaderDataProperties.IsSecondLang ? p.ContactTypeNavigation.Arabic_Name : p.ContactTypeNavigation.Name,
                ContactValue = p.ContactValue,
                IsDefault = p.IsDefault,
                ContactTypeCode = p.ContactTypeCode
            }).ToList()) : new List<RecruitEmployeeContactDto>();
            candidateDetailDto.RecruitEmployeeReferences = recruitEmployeeCode.HasValue ? (_unitOfWork.RecruitEmployeeDataRepository.GetRecruitEmployeeReferences(recruitEmployeeCode.Value).Select(p => new RecruitEmployeeReferenceDto
            {
                RecruitEmployeeReferenceCode = p.RecruitEmployeeReferenceCode,
                RecruitEmployeeCode = p.RecruitEmployeeCode,
                ReferenceName = p.ReferenceName,
                PhoneNumber = p.PhoneNumber,
                JobDescription = p.JobDescription,
                Email = p.Email
            }).ToList()) : new List<RecruitEmployeeReferenceDto>();

            return candidateDetailDto;
        }

        /// <summary>
        /// Builds a draft offer for display without saving anything; SaveJobOffer is the step that
        /// persists it.
        /// </summary>
        public JobOfferDto GetJobOfferNew(int recruitJobCode, int foreignerUserCode, int actionBy)
        {

            // A missing job raises CustomException before any other lookup runs.
            RecruitJob recruitJob = _unitOfWork.RecruitJobRepository.GetById(recruitJobCode) ?? throw new CustomException(RecruitmentCommonRes.NotExistdata);

            RecruitJobDto recruitJobDto = _mapper.Map<RecruitJobDto>(recruitJob);
            // Only the parameter codes and names are attached to the job DTO; type and order come
            // later through GetJobOfferParameters.
            var jobOfferParameters = _unitOfWork.RecruitJobOfferParameterRepository.GetAllQueryable().Where(p => p.RecruitJobCode == recruitJobCode).Select(p => new RecruitJobOfferParameterDto
            {
                JobOfferParameterCode = p.JobOfferParameterCode,
                Arabic_Name = p.JobOfferParameterNavigation.Arabic_Name,
                Name = p.JobOfferParameterNavigation.Name,
            })
                 .ToList();
            recruitJobDto.RecruitJobOfferParameters = jobOfferParameters;

            // The template is chosen by the Upsert_JobOffer location and the job's general type
            // and job type. Its subject and body prefill the draft's email, so a template must
            // exist for that combination.
            EmailTemplate defaultEmailTemplate = _unitOfWork.EmailTemplateLevelRepository.GetEmailTemplateByJobType((int)EmailForLocations.Upsert_JobOffer, recruitJobDto.GeneralTypeCode, recruitJobDto.JobTypeCode);
            // The Gregorian and Hijri creation dates both come from the same client-local time,
            // which is derived from UTC.
            DateTime date = GetClientDateTime(DateTime.UtcNow);
            JobOfferDto submitModel = new()
            {
                ForeignerUserCode = foreignerUserCode,
                RecruitJobCode = recruitJobCode,
                CreatedBy = actionBy,
                CreationDate = date,
                CreationDateHijri = DateUtilities.ConvertDateToHijri(date, (int)DateType.Hijri),
                EmailSubject = defaultEmailTemplate.Subject,
                EmailContent = defaultEmailTemplate.Body
            };
            // get job  offer data 

            var jobOffer = _unitOfWork.JobOfferRepository.GetJobOffer(recruitJobCode, foreignerUserCode);
            var result = _mapper.Map<List<JobOfferDto>>(jobOffer);

            // Parsed with Convert.ToBoolean, which follows the same rules as
            // Rec_DisplayGeneralQuestion above.
            bool isAddingJObOfferRequest = Convert.ToBoolean(_unitOfWork.ConfigParameterRepository.GetConfigParameterValueByKey(nameof(ConfigParameter.AddingJobOfferRequest)));
            JobOfferDto? lastJobOffer = null;
            if (result?.Count > 0)
            {
                // The latest offer is the one with the highest JobOfferCode; for example, codes 5,
                // 9 and 7 give 9. Loading it through GetOfferDetailsById throws if that code can
                // no longer be found.
                submitModel.LastOfferId = result.Max(p => p.JobOfferCode) ?? 0;
                lastJobOffer = GetOfferDetailsById(submitModel.LastOfferId);
            }
            List<JobOfferDetailDto> jobOfferDetails = new();

            // set job offer details 
            foreach (var jobOfferParameterModel in GetJobOfferParameters(recruitJobCode))
            {
                // Each parameter's values are copied from the latest offer's detail with the same
                // parameter code. When there is no earlier offer, or that offer lacks the
                // parameter, the values are null, so newly added parameters start blank.
                jobOfferDetails.Add(new JobOfferDetailDto
                {
                    JobOfferParameterCode = jobOfferParameterModel.JobOfferParameterCode,
                    OrderNo = jobOfferParameterModel.StepNumber,
                    ParameterType = jobOfferParameterModel.ParameterType,
                    ParameterName = jobOfferParameterModel.Name,
                    ParameterNameAr = jobOfferParameterModel.Arabic_Name,
                    ParameterValue = lastJobOffer != null ? lastJobOffer.JobOfferDetails.Where(p => p.JobOfferParameterCode == jobOfferParameterModel.JobOfferParameterCode).Select(s => s.ParameterValue).FirstOrDefault() : null,
                    ParameterValue2 = lastJobOffer != null ? lastJobOffer.JobOfferDetails.Where(p => p.JobOfferParameterCode == jobOfferParameterModel.JobOfferParameterCode).Select(s => s.ParameterValue2).FirstOrDefault() : null,
                    ParameterValueEn = lastJobOffer != null ? lastJobOffer.JobOfferDetails.Where(p => p.JobOfferParameterCode == jobOfferParameterModel.JobOfferParameterCode).Select(s => s.ParameterValueEn).FirstOrDefault() : null
                });
            }
            submitModel.JobOfferDetails = jobOfferDetails;

            var candidateInfo = GetCandidateJobOfferData(recruitJobCode, foreignerUserCode);
            submitModel.CandidateName = candidateInfo.CandidateName;
            submitModel.CandidateEmail = candidateInfo.CandidateEmail;
            submitModel.RecruitJobName = candidateInfo.RecruitJobName;
            // The draft's serial number is the repository's maximum for this candidate and job,
            // the same value SaveJobOffer sets again on save.
            submitModel.SerialNumber = candidateInfo.MaxSerialNumber;
            // By default details are viewable whenever any earlier offer exists.
            submitModel.IsViewDetails = result.Count > 0;
            // With AddingJobOfferRequest on, viewing also needs the latest offer not to be
            // Not_accepted. For example, a latest status of Not_accepted gives true with the
            // setting off and false with it on.
            if (isAddingJObOfferRequest && result?.Count > 0)
            {
                submitModel.IsViewDetails = lastJobOffer.OfferStatus != (byte)LookupItems.OfferStatus.Not_accepted;
            }

            // A latest offer that is Canceled or Accepted hides the details, whatever the two
            // checks above decided.
            if (lastJobOffer != null)
            {
                if (lastJobOffer.OfferStatus == (byte)LookupItems.OfferStatus.Canceled || lastJobOffer.OfferStatus == (byte)LookupItems.OfferStatus.Accepted)
                {
                    submitModel.IsViewDetails = false;
                }
            }
            submitModel.IsEdit = false;
            submitModel.IsAddingJObOfferRequest = isAddingJObOfferRequest;
            return submitModel;
        }


        public WFJobOfferCustomDto GetJobOfferCustomForWFRequest(int jobOfferCode)
        {
            // Projects the offer and its candidate contact fields into the workflow DTO. The
            // repository must return ForeignerUserNavigation loaded, because its fields are read
            // directly.
            var jobOffer = _unitOfWork.JobOfferRepository.GetOfferDetailsById(jobOfferCode);
            var result = new WFJobOfferCustomDto()
            {
                JobOfferCode = jobOffer.JobOfferCode,
                RecruitJobCode = jobOffer.RecruitJobCode,
                ForeignerUserCode = jobOffer.ForeignerUserCode,
                ForeignerArabic_Name = jobOffer.ForeignerUserNavigation.Arabic_Name,
                ForeignerName = jobOffer.ForeignerUserNavigation.Name,
                ForeignerPhoneNumber = jobOffer.ForeignerUserNavigation.PhoneNumber,
                ForeignerEmail = jobOffer.ForeignerUserNavigation.Email,
                JobOfferDetails = _mapper.Map<List<JobOfferDetailDto>>(jobOffer.JobOfferDetails),
            };
            return result;
        }

        public int AddJobOfferFromWF(WFJobOfferCustomDto model)
        {
            // This call fills in model.ForeignerUserCode, which the personal data step and the
            // offer below rely on. Each helper commits separately, so their changes persist even
            // if the offer commit later fails.
            AddForeignerUserIfNotExist(model);
            AddForeignerUserPersonalData(model);
            JobOffer offerEntity;
            if (model.JobOfferCode != null)
            {
                // The edit path loads the offer without tracking and overwrites its job, candidate
                // and modification fields; creation fields and status are left as stored.
                offerEntity = _unitOfWork.JobOfferRepository.GetOfferByIdAsNoTracking(model.JobOfferCode.Value);
                offerEntity.ForeignerUserCode = model.ForeignerUserCode.GetValueOrDefault();
                offerEntity.RecruitJobCode = model.RecruitJobCode;
                offerEntity.ModificationDate = model.ActionDate;
                offerEntity.ModificationDateHijri = DateUtilities.ConvertDateToHijri(model.ActionDate.GetValueOrDefault(), (int)DateType.Hijri);
                offerEntity.ModifiedBy = model.ActionBy;
                // Every detail row is stamped with the offer's code before mapping, so the
                // replaced collection points at this offer.
                model.JobOfferDetails.ForEach(p => p.JobOfferCode = model.JobOfferCode.GetValueOrDefault());
                offerEntity.JobOfferDetails = _mapper.Map<List<JobOfferDetail>>(model.JobOfferDetails);
                _unitOfWork.JobOfferRepository.Edit(offerEntity);
            }
            else
            {
                // New offers start in Created status with SendEmail false. Their serial number
                // comes from the repository, the same way as in SaveJobOffer.
                offerEntity = new()
                {
                    RecruitJobCode = model.RecruitJobCode,
                    ForeignerUserCode = model.ForeignerUserCode.GetValueOrDefault(),
                    CreatedBy = model.ActionBy,
                    CreationDate = model.ActionDate,
                    CreationDateHijri = DateUtilities.ConvertDateToHijri(model.ActionDate.GetValueOrDefault(), (int)DateType.Hijri),
                    SendEmail = false,
                    OfferStatus = (byte)LookupItems.OfferStatus.Created,
                    JobOfferDetails = _mapper.Map<List<JobOfferDetail>>(model.JobOfferDetails)
                };
                offerEntity.SerialNumber = _unitOfWork.JobOfferRepository.GetMaxSerialNumber(model.ForeignerUserCode.GetValueOrDefault(), model.RecruitJobCode);
                _unitOfWork.JobOfferRepository.Add(offerEntity);
            }

            // The code is read back after Commit so that an inserted offer returns its generated
            // key through the model.
            var result = _unitOfWork.Commit();
            model.JobOfferCode = offerEntity.JobOfferCode;
            return result;
        }

        public void AddForeignerUserIfNotExist(WFJobOfferCustomDto model)
        {
            // Only users flagged IsFromWFRequest are searched. The WhereIf calls pick the code
            // filter when the model has a code and the phone filter otherwise.
            var user = _unitOfWork.ForeignerUsersRepository.GetAllQueryable()
                .Where(p => p.IsFromWFRequest)
                .WhereIf(model.ForeignerUserCode.HasValue, p => p.ForeignerUserCode == model.ForeignerUserCode!.Value)
                .WhereIf(!model.ForeignerUserCode.HasValue, p => p.PhoneNumber == model.ForeignerPhoneNumber)
                .FirstOrDefault();
            if (user != null)
            {
                // The match is fetched again by its key through GetById before its fields are
                // changed and passed to Edit.
                user = _unitOfWork.ForeignerUsersRepository.GetById(user.ForeignerUserCode);
                user.IsFromWFRequest = true;
                user.Name = model.ForeignerName!;
                user.Arabic_Name = model.ForeignerArabic_Name!;
                user.PhoneNumber = model.ForeignerPhoneNumber!;
                // The email is replaced only when a non-empty one is supplied, so an existing
                // address is not cleared.
                if (!string.IsNullOrEmpty(model.ForeignerEmail))
                {
                    user.Email = model.ForeignerEmail;
                }
                // UserName is the name cut to its first 20 characters; a 25-character name keeps
                // the first 20, and a null name gives null.
                user.UserName = model.ForeignerName?.Length > 20 ? model.ForeignerName[..20] : model.ForeignerName;
                _unitOfWork.ForeignerUsersRepository.Edit(user);
                _unitOfWork.Commit();
                model.ForeignerUserCode = user.ForeignerUserCode;
            }
            else
            {
                // Users created from a workflow request start inactive and offline, with an empty
                // password and the terms not approved.
                user = new()
                {
                    UserName = model.ForeignerName?.Length > 20 ? model.ForeignerName[..20] : model.ForeignerName!,
                    Password = string.Empty,
                    Email = model.ForeignerEmail,
                    IsActive = false,
                    ApproveTermsAndConditions = false,
                    IsOffline = true,
                    Name = model.ForeignerName!,
                    Arabic_Name = model.ForeignerArabic_Name!,
                    PhoneNumber = model.ForeignerPhoneNumber!,
                    IsFromWFRequest = true,
                };
                _unitOfWork.ForeignerUsersRepository.Add(user);
                // Commit runs before the code is read so that the new user's generated key can be
                // written back to the model.
                _unitOfWork.Commit();
                model.ForeignerUserCode = user.ForeignerUserCode;
            }
        }

        public void AddForeignerUserPersonalData(WFJobOfferCustomDto model)
        {
            // The personal record is found by the foreigner user code that
            // AddForeignerUserIfNotExist just set. Both branches set the gender to the Male code,
            // whatever the candidate's record held.
            var personalData = _unitOfWork.RecruitEmployeeRepository.GetAllQueryable()
                .Where(d => d.ForeignerUserCode == model.ForeignerUserCode)
                .FirstOrDefault();
            if (personalData != null)
            {
                personalData.IdentityNumber = model.IdentityNumber;
                personalData.NationalityCode = model.NationalityCode;
                personalData.CountryCode = model.CountryCode;
                personalData.GenderCode = (byte)LookupItems.Genders.Male;
                _unitOfWork.RecruitEmployeeRepository.Edit(personalData);
                _unitOfWork.Commit();
            }
            else
            {
                personalData = new()
                {
                    ForeignerUserCode = model.ForeignerUserCode.GetValueOrDefault(),
                    IdentityNumber = model.IdentityNumber,
                    NationalityCode = model.NationalityCode,
                    CountryCode = model.CountryCode,
                    GenderCode = (byte)LookupItems.Genders.Male

                };
                _unitOfWork.RecruitEmployeeRepository.Add(personalData);
                _unitOfWork.Commit();
            }
        }

        public byte[] GetJobOfferAttachmentFile(int fileCode, string fileName, bool isSignatureFile)
        {
            // The signature flag picks the root folder. Inside it, the subfolder is the file code
            // formatted the same way as in SaveAttachementFile.
            string rootFolderPath = isSignatureFile ? AppConfiguration.RecruitmentFolderJobOfferSignature : AppConfiguration.RecruitmentFolderJobOffer;
            // fileName comes from the caller, so it is checked by CombineWithinFolder before
            // LocalStorageManagement reads the bytes.
            string filePath = CombineWithinFolder(Path.Combine(rootFolderPath, fileCode.ToString(AppConfiguration.StringRecruitFileFormatCode)), fileName);
            LocalStorageManagement fileManager = new LocalStorageManagement();
            return fileManager.ReadFile(filePath);
        }

        /// <summary>
        /// Resolves both paths to full form and accepts the file only if its path starts with the
        /// folder path plus a separator, ignoring case. For example, folder C:\a\b with file
        /// ..\c.pdf resolves to C:\a\c.pdf, which fails the test and raises CustomException; a name
        /// of x.pdf gives C:\a\b\x.pdf.
        /// </summary>
        private static string CombineWithinFolder(string folderPath, string fileName)
        {
            // The trailing separator is trimmed first, so exactly one separator is added in the
            // prefix test whether or not the configured folder ended with one.
            string fullFolderPath = Path.TrimEndingDirectorySeparator(Path.GetFullPath(folderPath));
            string fullFilePath = Path.GetFullPath(Path.Combine(fullFolderPath, fileName));
            if (!fullFilePath.StartsWith(fullFolderPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new CustomException(RecruitmentCommonRes.NotExistdata);
            }
            return fullFilePath;
        }
    }
}
