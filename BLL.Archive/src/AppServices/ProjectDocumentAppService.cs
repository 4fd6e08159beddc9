/*
 * Serves archived project documents: privilege-filtered grid search, create, edit and delete of a
 * document with its attached files, and the lookup lists used to fill the document form. Add and
 * Edit run CheckValidation, then SetFileGuid, which keeps each upload's original name in
 * FileDescription and gives FileName a GUID name. They commit through the unit of work and only
 * then move files from the user's temp folder into a folder named after the padded document code.
 * GetProjectCodeListByPrivileg and GetDecomentTypeCodeListByPrivileg scope both the grid and the
 * dropdown lists. LogData is copied into the unit of work at the start of Add, Edit and Remove.
 */
using AutoMapper;
using BLL.Archive._IAppServices;
using DAL.Archive;
using DAL.Archive.Entities;
using DAL.Archive.Models;
using Microsoft.EntityFrameworkCore;
using Models.Archive;
using Models.Archive.Resource;
using SharedKernel.Archive;
using SharedKernel.BLL;
using DALTATO.Exceptions;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using System.IO;
using System.Linq.Expressions;

namespace BLL.Archive.AppServices;

public class ProjectDocumentAppService : IProjectDocumentAppService, ILogData
{
    /// <summary>
    /// Pads an integer code to seven digits, so code 42 becomes "0000042". It is used both for the
    /// per-document folder and for the per-user temp folder.
    /// </summary>
    private const string codeFormat = "0000000";
    private const string projectDocumentDirectory = "ProjectDocument";
    private readonly IUnitOfWork _unitOfWork;
    private readonly IMapper _mapper;

    /// <summary>
    /// Add, Edit and Remove copy this value into the unit of work before they change anything, so
    /// callers set it before calling them.
    /// </summary>
    public LogData LogData { get; set; }

    public ProjectDocumentAppService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    public PagingResult<ProjectDocumentGridDto> GetAllSearch(ArchiveCommonSearchDto search, int actionBy)
    {
        // A document is listed when its project or its document type is granted to the user, so
        // either privilege alone is enough.
        var ListDocumentTypeCode = GetDecomentTypeCodeListByPrivileg(actionBy);
        var ListProjectCode = GetProjectCodeListByPrivileg(actionBy);

        var query = _unitOfWork.ProjectDocumentRepo.GetAllQueryable()
            .Where(p => ListProjectCode.Contains(p.ProjectCode)
                        || ListDocumentTypeCode.Contains(p.DocumentTypeCode));

        // A quick search with text takes precedence, and the project filter is then ignored. The
        // text is matched against description, serial number, and the names of the document type
        // and the project in both languages.
        if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            query = query
                .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                    p => p.Description.Contains(search.SrchQuickSearch) || p.SerialNo.Contains(search.SrchQuickSearch) || p.DocumentType.Name.Contains(search.SrchQuickSearch) || p.DocumentType.Arabic_Name.Contains(search.SrchQuickSearch) || p.Project.Name.Contains(search.SrchQuickSearch) || p.Project.Arabic_Name.Contains(search.SrchQuickSearch))
                .AsQueryable();
        }
        else
        {
            // Without a quick search, the query is narrowed by project only when a project code is
            // given. Otherwise every privileged document stays in the result.
            query = query
                .WhereIf(search.SerchProjectCode.HasValue, p => p.ProjectCode == search.SerchProjectCode)
                ;

        }

        // The language flag picks the Arabic or default names inside the projection. Paging is
        // applied to the projected rows.
        var data = query
            .Select(p => new ProjectDocumentGridDto
            {
                ProjectDocumentCode = p.ProjectDocumentCode,
                SerialNo = p.SerialNo,
                Description = p.Description,
                DocumentName = HeaderDataProperties.IsArabicLanguage ? p.DocumentType.Arabic_Name : p.DocumentType.Name,
                ProjectName = HeaderDataProperties.IsArabicLanguage ? p.Project.Arabic_Name : p.Project.Name,
                UploadDate = p.Audit.CreationDate,
                IsBlocked = p.IsBlocked,
                // ability to add an edit request when the document is not blocked and was created by another user
                CanAddRequestEdit = !p.IsBlocked && (p.Audit.CreatedBy != actionBy) && (p.DocumentType.NeedApprove),
                // ability to edit when this document was created by the current user and there are no edit requests
                CanEdit = p.Audit.CreatedBy == actionBy && !p.RequestDocuments.Any(),
            })
            .AsNoTracking()
            .ToPagingResult(search.PagingRequest);

        return data;
    }

    /// <summary>
    /// Returns an empty DTO instead of throwing when the id is not found. Only active files are
    /// returned. FileName carries the original upload name (FileDescription), and the extension
    /// comes from the stored GUID name. Edit relies on this to recognise files that are kept.
    /// </summary>
    public ProjectDocumentByIdDto GetById(int id)
    {
        var projectDocument = _unitOfWork.ProjectDocumentRepo.GetById(id);

        if (projectDocument == null) return new ProjectDocumentByIdDto();

        var dto = new ProjectDocumentByIdDto
        {
            ProjectDocumentCode = projectDocument.ProjectDocumentCode,
            Description = projectDocument.Description,
            SerialNo = projectDocument.SerialNo,
            Note = projectDocument.Note,
            CountryCode = projectDocument.CountryCode,
            CityCode = projectDocument.CityCode,
            CategoryCode = projectDocument.CategoryCode,
            ProjectCode = projectDocument.ProjectCode,
            DocumentTypeCode = projectDocument.DocumentTypeCode,
            StartDate = projectDocument.StartDate,
            EndDate = projectDocument.EndDate,
            CreationDate = projectDocument.Audit.CreationDate,
            ProjectDocumentFiles = projectDocument.ProjectDocumentFiles
                .Where(x => x.IsActive)
                .Select(p => new ProjectDocumentFileDto
                {
                    ProjectDocumentCode = p.ProjectDocumentCode,
                    FileName = p.FileDescription,
                    FileDescription = p.FileDescription,
                    Extention = Path.GetExtension(p.FileName),
                    ProjectDocumentFileCode = p.ProjectDocumentFileCode
                })
                .ToList()
        };
        return dto;
    }

    /// <summary>
    /// The order matters. The document must be committed first so that it gets its
    /// ProjectDocumentCode, because the destination folder of the files is named after that code.
    /// </summary>
    public void Add(ProjectDocumentDto model, int actionBy)
    {
        _unitOfWork.LogData = LogData;

        CheckValidation(model);

        // Renames the DTO files in place, so the mapped entity stores the GUID names and
        // SaveProjectDocumentFiles later still knows each original temp name through
        // FileDescription.
        SetFileGuid(model.ProjectDocumentFiles);

        var projectDocument = _mapper.Map<ProjectDocumentDto, ProjectDocument>(model);

        if (projectDocument.ProjectDocumentFiles is not null && projectDocument.ProjectDocumentFiles.Count > 0)
        {
            foreach (var file in projectDocument.ProjectDocumentFiles)
            {
                file.IsActive = true;
            }
        }


        _unitOfWork.ProjectDocumentRepo.Add(projectDocument);

        _unitOfWork.Commit();
        // Copies the generated key back into the model. SaveProjectDocumentFiles builds the
        // destination folder from it.
        model.ProjectDocumentCode = projectDocument.ProjectDocumentCode;

        if (model.ProjectDocumentFiles != null)
        {
            SaveProjectDocumentFiles(model, actionBy);
        }
    }

    /// <summary>
    /// Compares the stored files with the incoming list to split them into kept, removed and new
    /// files. The database is updated first, and disk changes follow only after a successful
    /// commit.
    /// </summary>
    public void Edit(ProjectDocumentDto model, int actionBy)
    {
        _unitOfWork.LogData = LogData;
        CheckValidation(model);

        var projectDocument = _unitOfWork.ProjectDocumentRepo.GetById(model.ProjectDocumentCode.GetValueOrDefault());
        if (projectDocument == null)
        {
            throw new CustomException(ArchiveCommonRes.NotExistdata);
        }


        var oldFiles = projectDocument.ProjectDocumentFiles?.ToList() ?? new List<ProjectDocumentFile>();

        if (model.ProjectDocumentFiles != null)
        {
            foreach (var incomingFile in model.ProjectDocumentFiles)
            {
                // An incoming file whose FileName equals a stored file's original name is treated
                // as kept, and its stored names are restored. Example: stored {FileName
                // "a1b2.pdf", FileDescription "plan.pdf"} and incoming "plan.pdf" make the DTO
                // hold "a1b2.pdf" again. It then matches in the set comparisons below and is
                // neither deleted nor moved.
                var matched = oldFiles.FirstOrDefault(x => x.FileDescription == incomingFile.FileName);
                if (matched != null)
                {
                    incomingFile.FileDescription = matched.FileDescription;
                    incomingFile.FileName = matched.FileName;
                }
            }
        }
        // After that restoration, kept files carry their stored GUID names, so the comparison
        // below uses stored FileName values.
        var incomingFileNames = model.ProjectDocumentFiles?.Select(x => x.FileName).ToHashSet() ?? new HashSet<string?>();

        // Stored files whose name is absent from the incoming list are removed. When the model has
        // no file list at all, every stored file lands here.
        var removedFiles = oldFiles
            .Where(x => !incomingFileNames.Contains(x.FileName))
            .ToList();

        // Incoming files that match no stored name are new uploads. They still carry the client's
        // name, which SetFileGuid turns into a GUID name.
        var addOrUpdateFiles = model.ProjectDocumentFiles?
            .Where(x => !oldFiles.Select(o => o.FileName).Contains(x.FileName))
            .ToList() ?? new List<ProjectDocumentFileDto>();

        if (addOrUpdateFiles.Any())
        {
            SetFileGuid(addOrUpdateFiles);

        }

        // The whole model is mapped, kept and new files alike. Each mapped file is marked active
        // and tied to this document's code.
        var mapped = _mapper.Map<ProjectDocumentDto, ProjectDocument>(model);
        if (mapped.ProjectDocumentFiles is not null && mapped.ProjectDocumentFiles.Count > 0)
        {
            foreach (var file in mapped.ProjectDocumentFiles)
            {
                file.IsActive = true;
                file.ProjectDocumentCode = mapped.ProjectDocumentCode;
            }
        }
        _unitOfWork.ProjectDocumentRepo.Edit(mapped);
        var res = _unitOfWork.Commit();

        // When the commit reports no affected rows, the files on disk are left as they are.
        if (res <= 0) return;

        foreach (var file in removedFiles)
        {
            // Passes the stored name without its extension. This is the same form
            // SaveProjectDocumentFiles gives MoveFileFromTemp as the target name.
            DeletePhysicalFile(Path.GetFileNameWithoutExtension(file.FileName), model.ProjectDocumentCode.GetValueOrDefault());
        }

        if (addOrUpdateFiles.Any())
        {
            // Replaces the model's list with only the new files, so SaveProjectDocumentFiles moves
            // only those from temp.
            model.ProjectDocumentFiles = addOrUpdateFiles;
            SaveProjectDocumentFiles(model, actionBy);
        }
        else
        {
            // Only a null file list deletes the whole folder. An empty list relies on the per-file
            // deletions above.
            if (model.ProjectDocumentFiles == null)
            {

                DeleteFolderCode(model.ProjectDocumentCode.GetValueOrDefault());
            }

        }
    }

    /// <summary>
    /// Applies the rules of the document type. Start and end dates are required when the type asks
    /// for them. Single-file types accept at most one file. File descriptions must not repeat.
    /// </summary>
    private void CheckValidation(ProjectDocumentDto model)
    {
        var documentType = _unitOfWork.ArcCorpDocumentTypeRepo.GetById(model.DocumentTypeCode);

        if (documentType.StartAndEndDate)
        {
            if (model.StartDate == null || model.EndDate == null)
            {
                throw new CustomException(ArchiveCommonRes.MsgStartAndEndDateRequiredAccToDocType);
            }
        }

        // A type that does not allow multiple uploads rejects two or more files. An empty or
        // single-file list passes.
        if (!documentType.AllowMultipleFileUploads && model.ProjectDocumentFiles != null)
        {
            if (model.ProjectDocumentFiles?.Count > 1)
            {
                throw new CustomException(ArchiveCommonRes.MsgCantAddMoreThanFileAccToDocType);
            }
        }
        // Runs on FileDescription as it arrives, before SetFileGuid overwrites it. Values are
        // trimmed and blanks are skipped, so " a.pdf" and "a.pdf" count as duplicates. The
        // comparison is case-sensitive, so "A.pdf" and "a.pdf" do not.
        var fileDescriptions = model.ProjectDocumentFiles?
            .Select(f => f.FileDescription?.Trim())
            .Where(desc => !string.IsNullOrEmpty(desc))
            .ToList() ?? new List<string>();

        if (fileDescriptions.Any())
        {
            var hasDuplicates = fileDescriptions
                .GroupBy(x => x)
                .Any(g => g.Count() > 1);

            if (hasDuplicates)
            {
                throw new CustomException(ArchiveCommonRes.MsgCantDuplicateFiles);
            }
        }
    }
    /// <summary>
    /// Only files with a non-empty name are renamed. Example: "report.pdf" becomes FileDescription
    /// "report.pdf" and FileName "&lt;new guid&gt;.pdf". A name without an extension gets the bare
    /// GUID.
    /// </summary>
    private static void SetFileGuid(List<ProjectDocumentFileDto>? model)
    {
        if (model != null && model.Any())
        {
            model.Where(x => !string.IsNullOrEmpty(x.FileName))
                .ToList()
                .ForEach(p =>
                {
                    p.FileDescription = p.FileName;
                    var guid = Guid.NewGuid().ToString();
                    var extension = Path.GetExtension(p.FileName);
                    p.FileName = guid + extension;
                });
        }
    }

    /// <summary>
    /// Example: base "/arc", document 15 and user 7 give destination "/arc/ProjectDocument/0000015"
    /// and temp "/arc/&lt;TempArchiveFolder&gt;/0000007". The temp folder is per user, so only that
    /// user's uploads are picked up.
    /// </summary>
    public void SaveProjectDocumentFiles(ProjectDocumentDto model, int actionBy)
    {
        var localStorageManagement = new LocalStorageManagement(projectDocumentDirectory);
        var baseFolder = DAL.Archive.ApplicationContext.AppConfiguration.BranchArcCorpFolder ?? "";
        var destinationPath = baseFolder + '/' + projectDocumentDirectory + '/' + model.ProjectDocumentCode.GetValueOrDefault().ToString(codeFormat);
        var actionByCode = actionBy.ToString(codeFormat);
        var tempPath = Path.Combine(baseFolder, DAL.Archive.ApplicationContext.AppConfiguration.TempArchiveFolder, actionByCode);



        model.ProjectDocumentFiles?.ToList().ForEach(p =>
        {
            // A file is moved only when it has a name, and when its original name is null or
            // resolves inside the user's temp folder. A name such as "../x" that climbs out of
            // temp is skipped.
            if (p.FileName != null && (p.FileDescription == null || IsInsideFolder(tempPath, p.FileDescription)))
            {
                var fileName = Path.GetFileNameWithoutExtension(p.FileName);
                // The source is the original upload name in temp. The target is the GUID name
                // without its extension.
                localStorageManagement.MoveFileFromTemp(tempPath, destinationPath, p.FileDescription, fileName);
            }
        });
    }



    /// <summary>
    /// Deletes the document folder and everything in it. It does nothing when the folder is
    /// missing.
    /// </summary>
    private void DeleteFolderCode(int projectDocumentCode)
    {
        var baseFolder = DAL.Archive.ApplicationContext.AppConfiguration.BranchArcCorpFolder ?? "";
        var folder = baseFolder + "/" + projectDocumentDirectory + "/" + projectDocumentCode.ToString(codeFormat);

        if (Directory.Exists(folder))
        {
            Directory.Delete(folder, recursive: true);
        }
    }

    private void DeletePhysicalFile(string fileName, int projectDocumentCode)
    {
        var baseFolder = DAL.Archive.ApplicationContext.AppConfiguration.BranchArcCorpFolder ?? "";
        var folder = baseFolder + "/" + projectDocumentDirectory + "/" + projectDocumentCode.ToString(codeFormat);
        // Returns quietly, without an error, when the name resolves outside the document folder.
        if (!IsInsideFolder(folder, fileName))
        {
            return;
        }

        var filePath = Path.Combine(folder, fileName);

        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }
    }

    /// <summary>
    /// Both paths are made absolute before the prefix test. A rooted fileName replaces the folder
    /// in Path.Combine, so it fails the test unless it lies under that folder.
    /// </summary>
    private static bool IsInsideFolder(string folder, string fileName)
    {
        var root = Path.GetFullPath(folder);
        if (!Path.EndsInDirectorySeparator(root))
        {
            // The trailing separator stops a sibling such as ".../00000150/f" from matching the
            // folder ".../0000015". The ordinal comparison is case-sensitive.
            root += Path.DirectorySeparatorChar;
        }

        var fullPath = Path.GetFullPath(Path.Combine(folder, fileName));
        return fullPath.StartsWith(root, StringComparison.Ordinal);
    }


    /// <summary>
    /// Throws when the document does not exist. The folder is deleted only after Commit returns.
    /// </summary>
    public void Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        var projectDocument = _unitOfWork.ProjectDocumentRepo.GetById(id);

        if (projectDocument == null)
        {
            throw new CustomException(ArchiveCommonRes.NotExistdata);
        }

        _unitOfWork.ProjectDocumentRepo.Remove(projectDocument);

        _unitOfWork.Commit();

        DeleteFolderCode(id);
    }

    /// <summary>
    /// Reads the serial of the document with the highest code, not the highest serial. Example:
    /// "41" gives "42". A non-numeric serial such as "A-41", or no document at all, gives "1".
    /// </summary>
    public string GetNextSerial()
    {
        var lastSerial = _unitOfWork.ProjectDocumentRepo.GetAllQueryable().OrderByDescending(p => p.ProjectDocumentCode).Select(p => p.SerialNo).FirstOrDefault()
            ?? "";
        var founded = int.TryParse(lastSerial, out var last);
        var data = founded ? last + 1 : 1;
        return data.ToString();
    }

    /// <summary>
    /// All names come from related entities in the current language. FileName and FileDescription
    /// are both returned without extensions, unlike in GetById.
    /// </summary>
    public ProjectDocumentDetailDto GetDetail(int id)
    {
        var projectDocument = _unitOfWork.ProjectDocumentRepo
            .GetByIdWithRelation(id);

        var detail = new ProjectDocumentDetailDto
        {
            ProjectDocumentCode = projectDocument.ProjectDocumentCode,
            SerialNo = projectDocument.SerialNo,
            Description = projectDocument.Description,
            DocumentTypeName = HeaderDataProperties.IsArabicLanguage ? projectDocument.DocumentType.Arabic_Name : projectDocument.DocumentType.Name,
            CountryName = HeaderDataProperties.IsArabicLanguage ? projectDocument.Country.Arabic_Name : projectDocument.Country.Name,
            CityName = HeaderDataProperties.IsArabicLanguage ? projectDocument.City.Arabic_Name : projectDocument.City.Name,
            CategoryName = HeaderDataProperties.IsArabicLanguage ? projectDocument.Category.Arabic_Name : projectDocument.Category.Name,
            ProjectName = HeaderDataProperties.IsArabicLanguage ? projectDocument.Project.Arabic_Name : projectDocument.Project.Name,
            CreationDate = projectDocument.Audit.CreationDate,
            Note = projectDocument.Note,
            StartDate = projectDocument.StartDate,
            EndDate = projectDocument.EndDate,
            ProjectDocumentFiles = projectDocument.ProjectDocumentFiles
                .Where(x => x.IsActive)
                .Select(p => new ProjectDocumentFileDto
                {
                    ProjectDocumentCode = p.ProjectDocumentCode,
                    FileName = Path.GetFileNameWithoutExtension(p.FileName),
                    Extention = Path.GetExtension(p.FileName),
                    ProjectDocumentFileCode = p.ProjectDocumentFileCode,
                    FileDescription = Path.GetFileNameWithoutExtension(p.FileDescription)
                })
                .ToList()
        };

        return detail;
    }

    /// <summary>
    /// Lists only the projects granted to the user, as id and names in both languages.
    /// </summary>
    public List<ProjectListDto> GetProjectListByPrivileg(int actionBy)
    {
        var ListProjectCode = GetProjectCodeListByPrivileg(actionBy);


        var result = _unitOfWork.ProjectRepo
             .GetAllQueryable()
            .Where(p => ListProjectCode.Contains(p.ProjectCode))

            .Select(p => new ProjectListDto
            {
                ProjectCode = p.ProjectCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name
            })
            .ToList();

        return result;
    }

    /// <summary>
    /// Includes the upload and date rules of each type, so the form can apply them before
    /// CheckValidation runs on save.
    /// </summary>
    public List<ArcCorpDocumentTypeListDto> GetDocomentTypeListByPrivileg(int actionBy)
    {
        var ListDocumentTypeCode = GetDecomentTypeCodeListByPrivileg(actionBy);


        var result = _unitOfWork.ArcCorpDocumentTypeRepo
             .GetAllQueryable()
            .Where(p => ListDocumentTypeCode.Contains(p.DocumentTypeCode))
            .Select(p => new ArcCorpDocumentTypeListDto
            {
                DocumentTypeCode = p.DocumentTypeCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                AllowMultipleFileUploads = p.AllowMultipleFileUploads,
                StartAndEndDate = p.StartAndEndDate,
            })
            .ToList();

        return result;
    }

    /// <summary>
    /// Each list runs its own privilege query, so the user's group is looked up twice.
    /// </summary>
    public ProjectDocumentCustomDataDto GetProjectDocumentCustomData(int actionBy)
    {
        return new ProjectDocumentCustomDataDto
        {
            ProjectList = GetProjectListByPrivileg(actionBy),
            DocumentTypeList = GetDocomentTypeListByPrivileg(actionBy)
        };
    }

    /// <summary>
    /// A grant row of the Project kind applies in two cases. It is marked AllUser and belongs to
    /// the user's security group, or it is not AllUser and lists this user. An unknown user gets
    /// the default group value. The same entity can appear more than once when several grants cover
    /// it.
    /// </summary>
    public List<int> GetProjectCodeListByPrivileg(int actionBy)
    {
        var UserGroup = _unitOfWork.SecurityUserRepo.GetAllQueryable().Where(p => p.SecurityUserCode == actionBy).Select(p => p.SecurityGroupCode).FirstOrDefault();

        var result = _unitOfWork.PrivilegeGroupRepo.GetAllQueryable()
           .Where(p => p.PrivilegeRelatedCode == (byte)PrivilegeRelated.Project)
           .Where(p => p.AllUser && p.SecurityGroupCode == UserGroup
                  || (!p.AllUser && p.PrivilegeGroupUserDetails.Any(x => x.UserCode == actionBy)))
           .Select(p => p.EntityCode).ToList();

        return result;
    }

    /// <summary>
    /// Uses the same two grant rules as the project list, applied to grant rows of the
    /// document-type kind.
    /// </summary>
    public List<int> GetDecomentTypeCodeListByPrivileg(int actionBy)
    {
        var UserGroup = _unitOfWork.SecurityUserRepo.GetAllQueryable().Where(p => p.SecurityUserCode == actionBy).Select(p => p.SecurityGroupCode).FirstOrDefault();

        var result = _unitOfWork.PrivilegeGroupRepo.GetAllQueryable()
           .Where(p => p.PrivilegeRelatedCode == (byte)PrivilegeRelated.DecomentType)
           .Where(p => p.AllUser && p.SecurityGroupCode == UserGroup
                  || (!p.AllUser && p.PrivilegeGroupUserDetails.Any(x => x.UserCode == actionBy)))
           .Select(p => p.EntityCode).ToList();

        return result;
    }

    /// <summary>
    /// Returns an empty list when no project is granted. Projects without a city, or in another
    /// country, are excluded. Grouping by city code and names yields one row per city, even when
    /// several granted projects share it.
    /// </summary>
    public List<CityDto> GetCityListByCountryAndPrivileg(int actionBy, int countryCode)
    {
        var projectCodes = GetProjectCodeListByPrivileg(actionBy);
        if (projectCodes == null || !projectCodes.Any())
            return new List<CityDto>();

        var distinctProjectCodes = projectCodes.Distinct().ToList();
        var projectCodesArray = distinctProjectCodes.ToArray();

        var query = _unitOfWork.ProjectRepo.GetAllQueryable().AsNoTracking()
            .Where(p => projectCodesArray.Contains(p.ProjectCode)
                        && p.City != null
                        && p.City.CountryCode == countryCode);

        var result = query
            .GroupBy(p => new
            {
                p.CityCode,
                Name = p.City!.Name,
                Arabic_Name = p.City.Arabic_Name
            })
            .Select(g => new CityDto
            {
                CityCode = g.Key.CityCode,
                Name = g.Key.Name,
                Arabic_Name = g.Key.Arabic_Name,
            })
            .ToList();

        return result;
    }

    /// <summary>
    /// Returns only active categories of the city, and Distinct drops identical projected rows.
    /// </summary>
    public List<CategoryDto> GetCategoryListByCity(int cityCode)
    {
        var data = _unitOfWork.CategoryRepository.GetAllQueryable().Where(p => p.CityCode == cityCode && p.IsActive)
            .Select(p => new CategoryDto
            {
                CategoryCode = p.CategoryCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                IsActive = p.IsActive
            }).Distinct().ToList();

        return data;
    }

    /// <summary>
    /// Returns the active projects of a category without a privilege filter, unlike
    /// GetProjectListByPrivileg.
    /// </summary>
    public List<ProjectDto> GetProjectListByCategory(int categoryCode)
    {
        var data = _unitOfWork.ProjectRepo.GetAllQueryable().Where(p => p.CategoryCode == categoryCode && p.IsActive)
            .Select(p => new ProjectDto
            {
                ProjectCode = p.ProjectCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                IsActive = p.IsActive
            }).Distinct().ToList();

        return data;
    }
}
