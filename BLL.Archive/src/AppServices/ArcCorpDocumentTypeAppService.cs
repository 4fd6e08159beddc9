/*
 * Manages corporate document types: paged and quick search, lookup by id, lists of active entries
 * and a proposed serial number are all read through the unit of work's document type repository.
 * Add, edit and remove write through the same repository and save with one Commit. Each write
 * copies LogData onto the unit of work first, so the caller must set it before writing. A type
 * that needs approval is stored with user-type link rows, and saving one with no user type is
 * refused with a CustomException.
 */
using AutoMapper;
using BLL.Archive._IAppServices;
using DAL.Archive;
using DAL.Archive.Entities;
using DAL.Archive.Models;
using Models.Archive;
using Models.Archive.Resource;
using SharedKernel.Archive;
using SharedKernel.Global;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;
using Microsoft.EntityFrameworkCore.Query;

namespace BLL.Archive.AppServices
{
    /// <summary>
    /// Corporation Decument Type
    /// </summary>
    public class ArcCorpDocumentTypeAppService : IArcCorpDocumentTypeAppService, ILogData
    {
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Audit context for writes; it starts as null, so a caller must assign it before Add, Edit
        /// or Remove.
        /// </summary>
        public LogData LogData { get; set; } = null!;
        public ArcCorpDocumentTypeAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public PagingResult<ArcCorpDocumentTypeGridDto> GetAllSearch(ArchiveCommonSearchDto search)
        {
            var query = _unitOfWork.ArcCorpDocumentTypeRepo.GetAllQueryable().AsQueryable();
            // The quick-search filter applies only when the flag is set and the text is non-empty,
            // and it matches either the Arabic or the other name. With no filter, every document
            // type is paged.
            if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                query = query.WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch),
                                          p => p.Arabic_Name.Contains(search.SrchQuickSearch) ||
                                               p.Name.Contains(search.SrchQuickSearch)
                                          );
            }
            // The projection runs inside the query, so paging is applied to grid rows rather than
            // to whole entities.
            var data = query.Select(p => new ArcCorpDocumentTypeGridDto
            {
                DocumentTypeCode = p.DocumentTypeCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
                SerialNo = p.SerialNo,
                IsActive = p.IsActive,
                AllowMultipleFileUploads = p.AllowMultipleFileUploads,
                StartAndEndDate = p.StartAndEndDate,
                ExpiredReminderDays = p.ExpiredReminderDays,
                IsReminder = p.IsReminder,
                NeedApprove = p.NeedApprove
            }).ToPagingResult(search.PagingRequest);
            if (data.Items == null || !data.Items.Any())
            {
                new PagingResult<ArcCorpDocumentTypeGridDto>();
            }

            // Unlike the category search, an empty page is returned as it is rather than raised as
            // an error.
            return data;
        }

        public ArcCorpDocumentTypeByIdDto GetById(int id)
        {
            var data = _unitOfWork.ArcCorpDocumentTypeRepo.GetById(id);
            // A missing id yields a default DTO instead of an exception, so callers have to tell
            // "not found" apart from an empty record themselves.
            if (data == null)
            {
                return new ArcCorpDocumentTypeByIdDto();
            }
            return new ArcCorpDocumentTypeByIdDto
            {
                DocumentTypeCode = data.DocumentTypeCode,
                Name = data.Name,
                Arabic_Name = data.Arabic_Name,
                SerialNo = data.SerialNo,
                IsActive = data.IsActive,
                AllowMultipleFileUploads = data.AllowMultipleFileUploads,
                StartAndEndDate = data.StartAndEndDate,
                ExpiredReminderDays = data.ExpiredReminderDays,
                IsReminder = data.IsReminder,
                NeedApprove = data.NeedApprove,
                UserTypes = data.DocumentTypeUserTypes.Select(p => p.UserTypeCode).ToList(),
            };
        }

        public void Add(ArcCorpDocumentTypeDto model)
        {
            // Hands the audit context to the unit of work before anything is changed, so that
            // Commit can record it.
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<ArcCorpDocumentType>(model);
            // Approval types must name at least one user type. The check runs before the entity is
            // added, so a rejected model leaves nothing pending.
            if (model.NeedApprove)
            {
                if (model.UserTypes == null || model.UserTypes.Count == 0)
                    throw new CustomException(ArchiveCommonRes.MsgSelectAtLeastOneUserType);

                // Link rows are built only when approval is needed, one per user type code; no
                // DocumentTypeCode is set here.
                entity.DocumentTypeUserTypes = model.UserTypes.Select(p => new ArcCorpDocumentTypeUserType { UserTypeCode = p }).ToList();
            }

            _unitOfWork.ArcCorpDocumentTypeRepo.Add(entity);
            _unitOfWork.Commit();
        }

        public void Edit(ArcCorpDocumentTypeDto model)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<ArcCorpDocumentType>(model);
            if (model.NeedApprove)
            {
                if (model.UserTypes == null || model.UserTypes.Count == 0)
                    throw new CustomException(ArchiveCommonRes.MsgSelectAtLeastOneUserType);

                // Unlike Add, each link row carries the edited type's code, and a null code falls
                // back to 0.
                entity.DocumentTypeUserTypes = model.UserTypes.Select(p => new ArcCorpDocumentTypeUserType { DocumentTypeCode = model.DocumentTypeCode ?? 0, UserTypeCode = p }).ToList();
            }

            // The existence check uses the mapped entity's code and throws the not-exist message
            // before Edit is called.
            var existing = _unitOfWork.ArcCorpDocumentTypeRepo.GetById(entity.DocumentTypeCode);
            if (existing == null)
            {
                throw new CustomException(ArchiveCommonRes.NotExistdata);
            }
            _unitOfWork.ArcCorpDocumentTypeRepo.Edit(entity);
            _unitOfWork.Commit();
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var exsit = _unitOfWork.ArcCorpDocumentTypeRepo.GetById(id);
            if (exsit == null)
                throw new CustomException(ArchiveCommonRes.NotExistdata);
            _unitOfWork.ArcCorpDocumentTypeRepo.Remove(exsit);
            // Returns whatever Commit reports for the removal.
            return _unitOfWork.Commit();
        }

        /// <summary>
        /// Only active types are listed, reduced to code and both names; no rows gives an empty
        /// list.
        /// </summary>
        public IList<ArcCorpDocumentTypeListDto> GetArcCorpDocumentTypeList()
        {
            var data = _unitOfWork.ArcCorpDocumentTypeRepo.GetAllQueryable().Where(x => x.IsActive)?.ToList();

            if (data == null || !data.Any())
            {
                return new List<ArcCorpDocumentTypeListDto>();
            }

            var list = data.Select(p => new ArcCorpDocumentTypeListDto
            {
                DocumentTypeCode = p.DocumentTypeCode,
                Name = p.Name,
                Arabic_Name = p.Arabic_Name,
            }).ToList();

            return list;
        }

        public string GetNextSerial()
        {
            // Takes the serial of the row with the highest DocumentTypeCode, not the highest
            // serial. If that serial is "12", the result is "13".
            var maxsrial = _unitOfWork.ArcCorpDocumentTypeRepo.GetAllQueryable().OrderByDescending(p => p.DocumentTypeCode).Select(p => p.SerialNo).FirstOrDefault();
            // A missing serial (empty table) or one that isn't a plain integer, such as "A7",
            // restarts the proposal at "1".
            int nextSerial = int.TryParse(maxsrial, out int number) ? number + 1 : 1;
            return nextSerial.ToString();
        }

    }

}
