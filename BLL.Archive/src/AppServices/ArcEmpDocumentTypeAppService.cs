/*
 * Provides create, read, update and delete operations for employee document types through the unit
 * of work. The reads throw CustomException when nothing is found rather than returning empty
 * results. Save adds a type when id is 0 and otherwise edits the type with that key. Remove
 * refuses to delete a type that any archived document still uses.
 */
using AutoMapper;
using DAL.Archive;
using DAL.Archive.Entities;
using Models.Archive;
using Models.Archive.Resource;
using DALTATO.ArchitectureBase.IRepositories;
using DALTATO.Exceptions;
using DALTATO.ExtensionMethods.Paging;
using SharedKernel.Global.Dto;
using System.Collections.Generic;
using System.Linq;
using BLL.Archive._IAppServices;

namespace BLL.Archive.AppServices
{
    public class ArcEmpDocumentTypeAppService : IArcEmpDocumentTypeAppService, ILogData
    {
        #region Fields
        private readonly IMapper _mapper;
        private readonly IUnitOfWork _unitOfWork;

        public LogData LogData { get; set; }
        #endregion

        #region CTOR    
        public ArcEmpDocumentTypeAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }
        #endregion

        /// <summary>
        /// A missing id raises ArcEmpDocumentTypeNotExist instead of returning null.
        /// </summary>
        public ArcEmpDocumentTypeDto GetById(int id)
        {
            var model = _unitOfWork.ArcEmpDocumentTypeRepo.GetById(id);
            if (model != null)
                return _mapper.Map<ArcEmpDocumentTypeDto>(model);
            throw new CustomException(ArchiveCommonRes.ArcEmpDocumentTypeNotExist);
        }

        public IList<ArcEmpDocumentTypeDto> GetAll()
        {
            var employeeDocumentTypes = _unitOfWork.ArcEmpDocumentTypeRepo.GetAll();
            if (!employeeDocumentTypes.Any())
                throw new CustomException(ArchiveCommonRes.ArcEmpDocumentTypeNotExist);
            return _mapper.Map<IList<ArcEmpDocumentTypeDto>>(employeeDocumentTypes);
        }
        
        /// <summary>
        /// Throws when the returned page has no items, so a search with no matches, or a page past
        /// the end, is reported as not found.
        /// </summary>
        public PagingResult<ArcEmpDocumentTypeDto> GetAll(QuickSearchDto search)
        {
            var model = _unitOfWork.ArcEmpDocumentTypeRepo.GetAll(search);

            if (!model.Items.Any())
                throw new CustomException(ArchiveCommonRes.ArcEmpDocumentTypeNotExist);
            return _mapper.Map<PagingResult<ArcEmpDocumentTypeDto>>(model);
        }
        
        /// <summary>
        /// With a non-zero id, the id overrides any key in the DTO. After the commit, the entity's
        /// key is copied back onto the caller's DTO.
        /// </summary>
        public int Save(ArcEmpDocumentTypeDto model, int id = 0)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<ArcEmpDocumentType>(model);
            if (id == 0) _unitOfWork.ArcEmpDocumentTypeRepo.Add(entity);
            else
            {
                entity.DocumentTypeCode = id;
                _unitOfWork.ArcEmpDocumentTypeRepo.Edit(entity);
            }
          var result=_unitOfWork.Commit();
        
          model.DocumentTypeCode = entity.DocumentTypeCode;
          return result;

        }
        
        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            var model = _unitOfWork.ArcEmpDocumentTypeRepo.GetById(id);
            if (model is null)
                throw new CustomException(ArchiveCommonRes.ArcEmpDocumentTypeNotExist);
            // This check runs before Remove, so a type still used by a document raises
            // MsgDocumentTypeExistRelatedToDocument and nothing is deleted.
            if (_unitOfWork.ArcEmpDocumentRepo.CheckTypeExistInDocument(id))
               throw new CustomException(ArchiveCommonRes.MsgDocumentTypeExistRelatedToDocument);
            _unitOfWork.ArcEmpDocumentTypeRepo.Remove(model);
            return _unitOfWork.Commit();
        }

    }
}
