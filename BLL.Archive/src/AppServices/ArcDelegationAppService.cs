/*
 * Manages delegation records in which one user acts for another: a paged search that fills in user
 * names, a read by id, a save with an overlap check, a bulk add, a remove, and a test for whether
 * a pair is active today. Every read and write goes through the injected unit of work. Each write
 * copies LogData onto the unit of work and ends with one Commit.
 */
using AutoMapper;
using BLL.Archive._IAppServices;
using DAL.Archive;
using DAL.Archive.Entities;
using Microsoft.EntityFrameworkCore;
using Models.Archive;
using Models.Archive.Resource;
using SharedKernel.Archive;
using SharedKernel.Global.Helper;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DALTATO.Exceptions;

namespace BLL.Archive.AppServices;

public class ArcDelegationAppService : IArcDelegationAppService, ILogData
{
    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    public LogData LogData { get; set; }

    public ArcDelegationAppService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }
    /// <summary>
    /// Narrows a single query by either the quick-search text or the separate fields, pages it, and
    /// then fills both name columns from users loaded into memory. An empty page returns a new
    /// PagingResult.
    /// </summary>
    public PagingResult<ArcDelegationGridDto> GetAllSearch(ArcDelegationSearch search)
    {
        bool useArabicColumns = HeaderDataProperties.IsArabicLanguage;

        var query = _unitOfWork.ArcDelegationRepository.GetAllQueryable().AsTracking();

        // Gathers codes from both sides of every delegation before any filtering, so the names
        // serve both quick-search matching and display.
        var userCodes = query.Select(p => p.UserCode).Union(query.Select(p => p.DelegatorUserCode)).ToList();

        List<SecurityUserDto> allUsers = _unitOfWork.SecurityUserRepo.GetAll().Where(p => userCodes.Contains(p.SecurityUserCode))
            .Select(p => new SecurityUserDto { SecurityUserCode = p.SecurityUserCode, Name = p.Name ?? string.Empty, Arabic_Name = p.Arabic_Name ?? string.Empty }).ToList();

        if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
        {
            DateTime? parsedDate = DateUtilities.TryParseStringToDate(search.SrchQuickSearch);

            // Names are matched in memory with case-sensitive string.Contains, and the matched
            // codes then filter either side of the delegation.
            var matchedUserCodes = allUsers.Where(u =>
                u.Name.Contains(search.SrchQuickSearch) || u.Arabic_Name.Contains(search.SrchQuickSearch))
                .Select(u => u.SecurityUserCode)
                .ToList();

            // For the text "12", rows with UserCode 12 match by code but 120 does not. Text that
            // parses as a date also matches rows that start or end on that date.
            query = query.Where(p =>
                p.UserCode.ToString() == search.SrchQuickSearch ||
                matchedUserCodes.Contains(p.UserCode) ||
                matchedUserCodes.Contains(p.DelegatorUserCode) ||
                (parsedDate != null && (p.FromDate == parsedDate || p.ToDate == parsedDate)));
        }
        else
        {
            // Each filter applies only when its field is set. A search from day 1 to day 10 keeps
            // a delegation from day 2 to day 9 but drops one from day 0 to day 5.
            query = query.WhereIf(search.SrchUserCode.HasValue, p => p.UserCode == search.SrchUserCode)
                  .WhereIf(search.SrchDelegatedUserCode.HasValue, p => p.DelegatorUserCode == search.SrchDelegatedUserCode)
                  .WhereIf(search.SrchDelegationDateFrom.HasValue, p => p.FromDate >= search.SrchDelegationDateFrom)
                  .WhereIf(search.SrchDelegationDateTo.HasValue, p => p.ToDate <= search.SrchDelegationDateTo);
        }

        var result = query.Select(p => new ArcDelegationGridDto
        {
            DelegationId = p.DelegationId,
            FromDate = p.FromDate,
            ToDate = p.ToDate,
            UserCode = p.UserCode,
            DelegatorUserCode = p.DelegatorUserCode,
        }).ToPagingResult(search.PagingRequest);

        if (result.Items is null || !result.Items.Any()) return new PagingResult<ArcDelegationGridDto> { };

        var userLookup = allUsers.ToDictionary(u => u.SecurityUserCode);

        foreach (var item in result.Items)
        {
            var user = userLookup.TryGetValue(item.UserCode, out var u) ? u : null;
            var delegatorUser = userLookup.TryGetValue(item.DelegatorUserCode, out var du) ? du : null;

            // Shows the code, a dash and the English or Arabic name according to the request
            // language. A code with no loaded user shows as the code and dash only.
            item.UserName = item.UserCode.ToString() + " - " + (!useArabicColumns ? user?.Name : user?.Arabic_Name) ?? string.Empty;
            item.DelegationName = item.DelegatorUserCode.ToString() + " - " + (!useArabicColumns ? delegatorUser?.Name : delegatorUser?.Arabic_Name) ?? string.Empty;
        }

        return result;
    }

    public ArcDelegationOutDto GetById(int id)
    {
        var entity = _unitOfWork.ArcDelegationRepository.GetById(id);

        // A missing id gives an empty DTO, while Remove throws instead.
        if (entity is null) return new ArcDelegationOutDto { };
        return new ArcDelegationOutDto
        {
            DelegationId = entity.DelegationId,
            UserCode = entity.UserCode,
            DelegatorUserCode = entity.DelegatorUserCode,
            FromDate = entity.FromDate,
            ToDate = entity.ToDate
        };
    }
    public void Save(ArcDelegationSaveDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;
        // The id argument overrides DelegationId so the overlap check skips the record being
        // edited.
        if (id != 0) model.DelegationId = id;

        if (OverlappingDelegationExists(model))
            throw new CustomException(ArchiveCommonRes.ArcDelegationForThisUserAlreadyExist);

        var entity = _mapper.Map<ArcDelegationSaveDto, ArcDelegation>(model);
        if (id == 0)
            _unitOfWork.ArcDelegationRepository.Add(entity);
        else
        {
            // Editing needs an existing row. The loaded entity is discarded, and Edit receives the
            // mapped one.
            if (!(_unitOfWork.ArcDelegationRepository.GetById(id) is not null))
                throw new CustomException(ArchiveCommonRes.NotExistdata);

            _unitOfWork.ArcDelegationRepository.Edit(id, entity);
        }
        _unitOfWork.Commit();
    }
    /// <summary>
    /// Inserts everything in one commit, and runs no overlap or existence check.
    /// </summary>
    public void AddRange(List<ArcDelegationSaveDto> model)
    {
        _unitOfWork.LogData = LogData;

        var entities = _mapper.Map<List<ArcDelegationSaveDto>, List<ArcDelegation>>(model);

        _unitOfWork.ArcDelegationRepository.AddRange(entities);

        _unitOfWork.Commit();
    }
    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;

        var entity = _unitOfWork.ArcDelegationRepository.GetById(id);
        if (entity is null)
            throw new CustomException(ArchiveCommonRes.NotExistdata);

        _unitOfWork.ArcDelegationRepository.Remove(entity);
        return _unitOfWork.Commit();
    }

    public bool CheckIsDelegator(int userCode, int delegatorUserCode)
    {
        // Both bounds are inclusive against today at midnight, so a delegation from day 1 to day
        // 10 still counts on day 10.
        var today = DateTime.Today;

        var result = _unitOfWork.ArcDelegationRepository.GetAllQueryable().AsTracking().Any(x =>
            x.DelegatorUserCode == delegatorUserCode
            && x.UserCode == userCode
            && x.FromDate <= today
            && x.ToDate >= today);

        return result;
    }

    /// <summary>
    /// Rejects a save whose FromDate falls inside another range for the same user and delegator.
    /// Against a record from day 1 to day 10, a start on day 10 is rejected and a start on day 11
    /// is accepted. A null DelegationId compares against all rows.
    /// </summary>
    private bool OverlappingDelegationExists(ArcDelegationSaveDto model)
    {
        return _unitOfWork.ArcDelegationRepository.GetAllQueryable().AsNoTracking()
                .Where(p => model.DelegationId == null || p.DelegationId != model.DelegationId)
                .Any(p => p.UserCode == model.UserCode && p.DelegatorUserCode == model.DelegatorUserCode
                && p.FromDate <= model.FromDate && p.ToDate >= model.FromDate);
    }
}
