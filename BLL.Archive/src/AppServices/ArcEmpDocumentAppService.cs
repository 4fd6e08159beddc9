/*
 * Manages employee archive documents by pairing database records in the unit of work with files
 * stored in a per-employee folder on local storage. Read methods map entities to DTOs. The
 * single-item read and the employee-profile read also load file bytes, from a path built out of
 * the branch folder and the employee code padded to seven digits. The Save methods move uploads
 * from a per-user temp folder into the employee folder under new GUID names, add or edit the
 * records, and commit. Save and Remove copy LogData onto the unit of work, so callers must set it
 * first.
 */
using AutoMapper;
using DAL.Archive;
using DAL.Archive.Entities;
using DAL.Archive.Models;
using Models.Archive;
using Models.Archive.Resource;
using SharedKernel.Archive;
using SharedKernel.BLL;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.ExtensionMethods.Paging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using BLL.Archive._IAppServices;
using DALTATO.Exceptions;

namespace BLL.Archive.AppServices
{
    public class ArcEmpDocumentAppService : IArcEmpDocumentAppService, ILogData
    {
        #region Fields
        /// <summary>
        /// Used for both employee and user folder names: 42 becomes "0000042", and codes longer
        /// than seven digits keep all their digits.
        /// </summary>
        private const string employeeCodeFormat = "0000000";
        /// <summary>
        /// Root directory name given to every LocalStorageManagement created in this class.
        /// </summary>
        private const string archiveEmployeeDirectory = "ArchiveEmployee";
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        /// <summary>
        /// Save and Remove copy this onto the unit of work before committing, so that the commit
        /// carries the caller's log context.
        /// </summary>
        public LogData LogData { get; set; }
        #endregion

        #region CTOR    
        public ArcEmpDocumentAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion
        /// <summary>
        /// Returns an empty DTO rather than throwing, both when the record is missing and when a
        /// userCode is given that the repository does not allow to see the document's employee.
        /// Passing null skips the security check. File bytes are read only after both checks pass.
        /// </summary>
        public async Task<ArcEmpDocumentDto> GetById(int id, int? userCode)
        {
            var model = _unitOfWork.ArcEmpDocumentRepo.GetById(id);
            if (model is null)
                return new ArcEmpDocumentDto();
            
            var result = _mapper.Map<ArcEmpDocumentDto>(model);
            if (userCode.HasValue && !_unitOfWork.ArcEmpDocumentRepo.IsSecurityUserEmployees(userCode.Value, result.EmployeeCode))
                return new ArcEmpDocumentDto();
            result.Content = await ReadFile(result);
            return result;
        }
        /// <summary>
        /// Reads the content of each document's file from local storage
        /// </summary>
        /// <param name="list"></param>
        /// <param name="employeeCode"></param>
        /// <returns></returns>
        private async Task<List<ArcEmpDocumentDto>> ReadFiles(List<ArcEmpDocumentDto> list,int employeeCode)
        {
            // Each item's path comes from that item's own EmployeeCode and FileName. Content is
            // set in place, so the returned list is the same list that was passed in.
            foreach (var item in list)
            {
                LocalStorageManagement localStorageManagement = new LocalStorageManagement(archiveEmployeeDirectory);
                var appPath =DAL.Archive.ApplicationContext.AppConfiguration.BranchFolder??"";
                item.Content = localStorageManagement.ReadFile(appPath,item.EmployeeCode.ToString(employeeCodeFormat),item.FileName);
            }
            return list;
        }
        /// <summary>
        /// Reads one file from BranchFolder (or "" when that is null), then the padded employee
        /// folder, then the stored file name. There is no await, so the read finishes before the
        /// task is returned.
        /// </summary>
        private async Task<byte[]> ReadFile(ArcEmpDocumentDto document)
        {
            LocalStorageManagement localStorageManagement = new LocalStorageManagement(archiveEmployeeDirectory);
            var appPath = DAL.Archive.ApplicationContext.AppConfiguration.BranchFolder??"";
            return localStorageManagement.ReadFile(appPath, document.EmployeeCode.ToString(employeeCodeFormat), document.FileName);
        }
        /// <summary>
        /// Throws CustomException instead of returning an empty list when nothing matches. userCoe
        /// is passed straight to the repository filter, and file contents are not loaded.
        /// </summary>
        public IList<ArcEmpDocumentDto> GetAll(int employeeCode, int documentTypeCode, bool showDocumentNotAvailable, int userCoe)
        {
            var employeeDocuments = _unitOfWork.ArcEmpDocumentRepo.GetAll(employeeCode, documentTypeCode, showDocumentNotAvailable,userCoe);
            if (employeeDocuments.Any()) return _mapper.Map<List<ArcEmpDocumentDto>>(employeeDocuments);
            throw new CustomException(ArchiveCommonRes.ArcEmpDocumentNotExist);
        }

        /// <summary>
        /// Builds grid rows with the document type and employee names in Arabic or English,
        /// following the request language, then pages them with the search's PagingRequest. No file
        /// bytes are read.
        /// </summary>
        public PagingResult<ArcEmpDocumentGridDto> GetAllEmpDocument(ArcEmpDocumentSearch search)
        {
            var model = _mapper.Map<EmpDocumentSearchModel>(search);
            var res = _unitOfWork.ArcEmpDocumentRepo.GetAllEmpDocument(model)
                .Select(p => new ArcEmpDocumentGridDto() {
                    DocumentTypeCode = p.DocumentTypeCode, 
                    DocumentTypeName = HeaderDataProperties.IsArabicLanguage ? 
                    p.DocumentType.Arabic_Name : p.DocumentType.Name, 
                    EmployeeName = HeaderDataProperties.IsArabicLanguage ? 
                    p.Employee.ArabicName : p.Employee.Name,
                    EmployeeCode = p.EmployeeCode, 
                    DocumentCode = p.DocumentCode, 
                    FileDescription = p.FileDescription, 
                    FileName = p.FileName ,
                    FileExtension = p.FileExtension
                })
                .ToPagingResult(search.PagingRequest);
            return res;
        }
        /// <summary>
        /// Same not-found rule as GetAll, but with no user filter, and file contents are loaded for
        /// every returned document.
        /// </summary>
        public async Task<IList<ArcEmpDocumentDto>> GetForEmployeeProfile(int employeeCode, int documentTypeCode, bool showDocumentNotAvailable)
        {
            var employeeDocuments = _unitOfWork.ArcEmpDocumentRepo.GetForEmployeeProfile(employeeCode, documentTypeCode, showDocumentNotAvailable);
            if (employeeDocuments.Any())
            {
                var model =_mapper.Map<List<ArcEmpDocumentDto>>(employeeDocuments);
                model = await ReadFiles(model, employeeCode);
                return model;
            }
             throw new CustomException(ArchiveCommonRes.ArcEmpDocumentNotExist);
        }
        
        /// <summary>
        /// With id 0, one record is inserted per attachment. With any other id, that record is
        /// edited, and its file is replaced when model.FileName is set.
        /// </summary>
        public async Task<int> Save(ArcEmpDocumentDto model, int actionBy, int id = 0)
        {
            _unitOfWork.LogData = LogData;
             var entity = _mapper.Map<ArcEmpDocument>(model);
            int result = 0;
            string replacedFileName = null;
            LocalStorageManagement localStorageManagement = new LocalStorageManagement(archiveEmployeeDirectory);
            var appPath = DAL.Archive.ApplicationContext.AppConfiguration.BranchFolder;
            var currentEmployeeCodeFolderName = model.EmployeeCode.ToString(employeeCodeFormat);
            var userFolderName = actionBy.ToString(employeeCodeFormat);
            // The temp source is BranchFolder/TempArchiveFolder/user folder, and the destination
            // sits under the ArchiveEmployee setting. The list overload takes its temp folder from
            // TempArcUploadEmpFils instead.
            var tempPath = Path.Combine(appPath, DAL.Archive.ApplicationContext.AppConfiguration.TempArchiveFolder, userFolderName);
            var actPath = Path.Combine(DAL.Archive.ApplicationContext.AppConfiguration.ArchiveEmployee, currentEmployeeCodeFolderName);


            // Ensures the employee folder exists before any file is moved into it.
            localStorageManagement.CreateFolder(appPath, currentEmployeeCodeFolderName);
            // When replacing a file, only the upload's last path segment is kept. The record's
            // FileName becomes a new GUID string, and the original extension is kept separately in
            // FileExtension.
            if (id != 0 && model.FileName != null)
            {
                entity.Audit = _mapper.Map<SharedKernel.Global.Entities.CreateModify>(entity.Audit);
                string filename = GetUploadFileName(model.FileName);
                entity.FileName = Guid.NewGuid().ToString();
                localStorageManagement.MoveFileFromTemp(tempPath, actPath, filename, entity.FileName);
                entity.FileExtension = Path.GetExtension(filename);
                entity.FileDescription = model.FileDescription;
            }
            else if (id == 0 && model.Attachments.Any())
            {
                foreach (ArcEmpAttachmentDto arcEmployeeAttachmentData in model.Attachments)
                {
                    string filename = GetUploadFileName(arcEmployeeAttachmentData.FileName);
                    arcEmployeeAttachmentData.FileName = Guid.NewGuid().ToString();
                    localStorageManagement.MoveFileFromTemp(tempPath, actPath, filename, arcEmployeeAttachmentData.FileName);

                    // The description is the upload's base name, with the shared description
                    // appended when one is given. For example, "scan.pdf" with "Passport" gives
                    // "scan _ Passport".
                    if (string.IsNullOrEmpty(model.FileDescription))
                        arcEmployeeAttachmentData.FileDescription = Path.GetFileNameWithoutExtension(filename);
                    else
                        arcEmployeeAttachmentData.FileDescription = Path.GetFileNameWithoutExtension(filename) + " _ " + model.FileDescription;

                    arcEmployeeAttachmentData.FileExtension = Path.GetExtension(filename);

                }
            }

            // Inserts take DocumentTypeCode and EmployeeCode from the mapped model and everything
            // else from each attachment. An empty Attachments list adds nothing.
            if (id == 0)
            {
                var entities = model.Attachments.Select(p=> new ArcEmpDocument
                {
                    Audit = _mapper.Map<SharedKernel.Global.Entities.CreateModify>(p.Audit),
                    DocumentTypeCode = entity.DocumentTypeCode,
                    EmployeeCode = entity.EmployeeCode,
                    FileDescription = p.FileDescription,
                    FileExtension = p.FileExtension,
                    FileName = p.FileName
                }).ToList();
               
                _unitOfWork.ArcEmpDocumentRepo.AddRange(entities);
            }
            else
            {
                entity.DocumentCode = id;
                if (model.FileName != null)
                {
                    // The old record is read before Edit so that its stored file name is known and
                    // can be deleted after a successful commit. Passing default (null) skips the
                    // security check.
                    var doc = await GetById(id, default);
                    replacedFileName = doc.FileName;
                }
                _unitOfWork.ArcEmpDocumentRepo.Edit(entity);
            }
            try
            {
                // Commit returns the number of affected rows, and the cleanup branches below
                // depend on it.
                result = _unitOfWork.Commit();

                // The temp folder, and a replaced file, are cleared only when the commit changed at
                // least one row.
                if (result > 0)
                {
                    localStorageManagement.DeleteFolder(tempPath, currentEmployeeCodeFolderName);
                    if (replacedFileName != null)
                        localStorageManagement.DeleteFile(appPath, currentEmployeeCodeFolderName, replacedFileName);
                }
                else
                    localStorageManagement.DeleteFile(appPath, currentEmployeeCodeFolderName, Path.GetFileName(model.FileName));
            }
            catch (Exception)
            {
                // On a commit exception, the file named by model.FileName is deleted from the
                // employee folder and the original exception is rethrown.
                localStorageManagement.DeleteFile(appPath, currentEmployeeCodeFolderName, Path.GetFileName(model.FileName));
                throw;
            }

           
            
            return result;
        }
        /// <summary>
        /// Every document is filed under the first item's employee folder, so the list must be
        /// non-empty (First throws otherwise). Entities are paired with DTOs by index.
        /// </summary>
        public async Task Save(List<ArcEmpDocumentDto> model, int actionBy)
        {
            _unitOfWork.LogData = LogData;
           
            var entities = _mapper.Map<List<ArcEmpDocumentDto>, List<ArcEmpDocument>>(model);

            
            LocalStorageManagement localStorageManagement = new LocalStorageManagement(archiveEmployeeDirectory);
            var appPath = DAL.Archive.ApplicationContext.AppConfiguration.BranchFolder;
            var currentEmployeeCodeFolderName = model.First().EmployeeCode.ToString(employeeCodeFormat);
            var userFolderName = actionBy.ToString(employeeCodeFormat);
            var tempPath = Path.Combine(DAL.Archive.ApplicationContext.AppConfiguration.TempArcUploadEmpFils, userFolderName);
            var actPath = Path.Combine(DAL.Archive.ApplicationContext.AppConfiguration.ArchiveEmployee, currentEmployeeCodeFolderName);
            localStorageManagement.CreateFolder(appPath, currentEmployeeCodeFolderName);

            for (int i = 0; i < entities.Count; i++)
            {
                var uploadFileName = GetUploadFileName(model[i].FileName);
                entities[i].FileExtension = Path.GetExtension(uploadFileName);
                entities[i].FileName = Guid.NewGuid().ToString();
                entities[i].FileDescription = string.IsNullOrWhiteSpace(model[i].FileDescription) ? 
                  Path.GetFileNameWithoutExtension(uploadFileName) :
                  Path.GetFileNameWithoutExtension(uploadFileName) + " _ " + model[i].FileDescription;
                localStorageManagement.MoveFileFromTemp(tempPath, actPath, uploadFileName, entities[i].FileName);
            }

            _unitOfWork.ArcEmpDocumentRepo.AddRange(entities);
            // In this overload the temp folder is deleted before Commit, whereas the
            // single-document Save deletes it only after a commit that changed rows.
            localStorageManagement.DeleteFolder(tempPath, currentEmployeeCodeFolderName);
            _unitOfWork.Commit();
           
           

        }
        /// <summary>
        /// Keeps only the last path segment, so "up/a.pdf" gives "a.pdf". Empty or whitespace
        /// names, ".", and ".." throw ArgumentException, so the result never names a directory
        /// step.
        /// </summary>
        private static string GetUploadFileName(string fileName)
        {
            var name = Path.GetFileName(fileName);
            if (string.IsNullOrWhiteSpace(name) || name == "." || name == "..")
                throw new ArgumentException("Invalid file name.", nameof(fileName));
            return name;
        }
        /// <summary>
        /// Removes the database record, then the stored file.
        /// </summary>
        public async Task<int> Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var model = _unitOfWork.ArcEmpDocumentRepo.GetById(id);
            if (model is null)
                throw new CustomException(ArchiveCommonRes.ArcEmpDocumentNotExist);
            _unitOfWork.ArcEmpDocumentRepo.Remove(model);
            var result = _unitOfWork.Commit();
            // The file is deleted only after Commit returns without throwing, so a failed commit
            // leaves both the record and the file in place.
            new LocalStorageManagement(archiveEmployeeDirectory).DeleteFile(DAL.Archive.ApplicationContext.AppConfiguration.BranchFolder, model.EmployeeCode.ToString(employeeCodeFormat), model.FileName);
            return result;
        }

        /// <summary>
        /// Loads all of the employee's documents into memory before grouping. Each type row takes
        /// its name from the first document's DocumentType. For example, three documents of type 5
        /// and one of type 7 give two rows, with counts 3 and 1.
        /// </summary>
        public List<ArcEmpDocumentTypeCountDto> GetArcEmpDocumentType(int employeeCode)
        {
            return _unitOfWork.ArcEmpDocumentRepo.GetAllByEmployee(employeeCode)
                .ToList()
                .GroupBy(p => p.DocumentTypeCode)
                .Select(g => new ArcEmpDocumentTypeCountDto {DocumentTypeCode = g.Key, DocumentTypeName = HeaderDataProperties.IsArabicLanguage ? g.First().DocumentType.Arabic_Name: g.First().DocumentType.Name, Count = g.Count() })
                .ToList();
        }
    }
}
