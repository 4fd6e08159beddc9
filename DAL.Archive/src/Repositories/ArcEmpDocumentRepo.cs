/*
 * Data access for employee archive documents over an Entity Framework context, plus one Dapper
 * stored-procedure call for archived requests. Add, AddRange, Edit and Remove only stage changes
 * on the shared context, and nothing in this class saves them, so the caller must save through
 * that same context. Several reads limit results to a security scope built the same way: the
 * employee codes linked to a security user plus that user's own employee code. Disposing the
 * repository disposes the context it was given.
 */
using DAL.Archive.ApplicationContext;
using DAL.Archive.Entities;
using DAL.Archive.IRepositories;
using DAL.Archive.Models;
using Dapper;
using Microsoft.EntityFrameworkCore;
using DALTATO.ExtensionMethods;
using System.Data.SqlClient;
using DALTATO.ExtensionMethods.Paging;
using System.Data;
using System.Threading.Tasks;

namespace DAL.Archive.Repositories;

public class ArcEmpDocumentRepo :
    IArcEmpDocumentRepo<ArcEmpDocument>
{
    private ArchiveContext _context;

    public ArcEmpDocumentRepo(ArchiveContext context)
    {
        _context = context;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!disposing)
            return;

        if (_context == null)
            return;

        // The repository disposes the context it received, so the caller must not use that context
        // afterwards; clearing the field makes a second Dispose return early.
        _context.Dispose();
        _context = null;
    }

    public void Add(ArcEmpDocument entity)
    {
        _context.Documents.Add(entity);
    }

    public void AddRange(List<ArcEmpDocument> entities)
    {
        _context.Documents.AddRange(entities);
    }

    public void Edit(ArcEmpDocument entity)
    {
        // Single throws unless exactly one document has this DocumentCode, and the loaded entity
        // is tracked, so the value copies below become pending updates.
        var oldEntity =
            _context.Documents.Include(x => x.Audit).Single(c => c.DocumentCode == entity.DocumentCode);

        // Copies the original creation stamp onto the incoming entity, because SetValues below
        // would otherwise overwrite it with whatever the caller sent.
        entity.Audit.CreationDate = oldEntity.Audit.CreationDate;
        entity.Audit.CreatedBy = oldEntity.Audit.CreatedBy;

        // A null or empty file extension or name means no new file details were supplied, so the
        // stored values are kept.
        if (string.IsNullOrEmpty(entity.FileExtension))
            entity.FileExtension = oldEntity.FileExtension;

        if (string.IsNullOrEmpty(entity.FileName))
            entity.FileName = oldEntity.FileName;

        // SetValues copies only scalar values onto the tracked entity, so Audit needs its own call
        // because the first call does not follow the navigation.
        _context.Entry(oldEntity).CurrentValues.SetValues(entity);
        _context.Entry(oldEntity.Audit).CurrentValues.SetValues(entity.Audit);
    }

    public IQueryable<ArcEmpDocument> GetAllByEmployee(int employeeCode)
    {
        // Returns only documents whose type is flagged as available to employees. No security-user
        // scope applies here, and the query runs only when it is enumerated.
        return _context.Documents.AsNoTracking().Include(p => p.DocumentType)
            .Where(p => p.DocumentType.IsAvailableToEmployee)
            .Where(p => p.EmployeeCode == employeeCode).AsQueryable();
    }

    public IEnumerable<ArcEmpDocument> GetAll(int employeeCode, int documentTypeCode, bool showDocumentNotAvailable, int userCoe)
    {
        // Builds the allowed employee list from the codes linked to the user, then the user's own
        // code. For example, links 5 and 7 with own code 9 give {5, 7, 9}.
        var secUserEmployees = this.
            _context.SecurityUserEmployees.
            AsNoTracking().
            Where(p => p.SecurityUserCode == userCoe).
            Select(p => p.EmployeeCode).
            ToList();

        var userEmployeeCode = _context.SecurityUsers.
            AsNoTracking().
            Where(p => p.SecurityUserCode == userCoe).
            Select(p => p.EmployeeCode).
            FirstOrDefault();

        // GetValueOrDefault adds 0 when the user has no own employee code or no user row, so the
        // list always has at least one entry.
        secUserEmployees.Add(userEmployeeCode.GetValueOrDefault());

        return _context.Documents.AsNoTracking().
            Include(p => p.DocumentType).
            Include(p => p.Employee).
            WhereIf(!showDocumentNotAvailable,
                p => p.DocumentType.IsAvailableToEmployee).
            WhereIf(employeeCode > 0,
                p => p.EmployeeCode == employeeCode).
            WhereIf(documentTypeCode > 0,
                p => p.DocumentTypeCode == documentTypeCode).
            Where(x => secUserEmployees.Contains(x.EmployeeCode)).
            ToList();
    }

    public IQueryable<ArcEmpDocument> GetAllEmpDocument(EmpDocumentSearchModel search)
    {
        // Uses the same scope construction as GetAll; the list is materialized first so the later
        // Contains becomes part of the returned query.
        var secUserEmployees = this.
           _context.SecurityUserEmployees.
           AsNoTracking().
           Where(p => p.SecurityUserCode == search.UserCoe).
           Select(p => p.EmployeeCode).
           ToList();

        var userEmployeeCode = _context.SecurityUsers.
            AsNoTracking().
            Where(p => p.SecurityUserCode == search.UserCoe).
            Select(p => p.EmployeeCode).
            FirstOrDefault();

        secUserEmployees.Add(userEmployeeCode.GetValueOrDefault());

        var query = _context.Documents.AsNoTracking().
            Include(p => p.DocumentType).
            Include(p => p.Employee).
           WhereIf(!search.ShowDocumentNotAvailable, p => p.DocumentType.IsAvailableToEmployee).
           Where(x => secUserEmployees.Contains(x.EmployeeCode)).
           AsQueryable();

        // Detailed search filters by employee and type codes. Quick search with empty text adds no
        // filter beyond availability and scope.
        if (!search.IsQuickSearch)
            query = query.WhereIf(search.EmployeeCode > 0, p => p.EmployeeCode == search.EmployeeCode)
                .WhereIf(search.DocumentTypeCode > 0, p => p.DocumentTypeCode == search.DocumentTypeCode).AsQueryable();
        else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            query = this.ApplayQuickSearch(search, query);
        return query.AsQueryable();
    }

    private IQueryable<ArcEmpDocument> ApplayQuickSearch(EmpDocumentSearchModel search, IQueryable<ArcEmpDocument> queryableEntities)
    {
        // Names, type names and description match by substring, but the employee code matches only
        // by exact text. So "12" matches code 12, but not 112, through that branch.
        queryableEntities = queryableEntities.Where(p =>
              p.Employee.ArabicName.Contains(search.SrchQuickSearch)
              || p.Employee.Name.Contains(search.SrchQuickSearch)
              || p.EmployeeCode.ToString() == search.SrchQuickSearch
              || p.DocumentType.Name.Contains(search.SrchQuickSearch)
              || p.DocumentType.Arabic_Name.Contains(search.SrchQuickSearch)
              || p.FileDescription.Contains(search.SrchQuickSearch)).AsQueryable();
        return queryableEntities;
    }

    public IEnumerable<ArcEmpDocument> GetForEmployeeProfile(int employeeCode, int documentTypeCode, bool showDocumentNotAvailable)
    {
        // Both the employee code and the type code must match, and no security scope is applied.
        return _context.Documents.AsNoTracking().
            Include(p => p.DocumentType).
            Include(p => p.Employee).
            WhereIf(!showDocumentNotAvailable,
                p => p.DocumentType.IsAvailableToEmployee).
            Where(p => p.EmployeeCode == employeeCode
                       && p.DocumentTypeCode == documentTypeCode).
            ToList();
    }

    public ArcEmpDocument GetById(int id)
    {
        // The result is untracked, and it is null when no document has this code.
        return _context.Documents.AsNoTracking().
            FirstOrDefault(p => p.DocumentCode == id);
    }

    public void Remove(ArcEmpDocument entity)
    {
        _context.Documents.Remove(entity);
    }

    public bool CheckTypeExistInDocument(int documentTypeCode)
    {
        // Tells whether any document still refers to the given type code.
        return _context.Documents.Any(p => p.DocumentTypeCode == documentTypeCode);
    }

    public async Task<PagingResult<ArchiveRequest>> GetPaginatedArchiveRequestsAsync(EmpRequestSearchModel search)
    {
        // Opens a separate ADO.NET connection from the context's connection string, disposed when
        // the method exits.
        using var connection =
       new SqlConnection(_context.Database.GetConnectionString());

        await connection.OpenAsync();

        var parameters = new DynamicParameters();
        parameters.Add("@PageNumber", search.PagingRequest.Page);
        parameters.Add("@PageSize", search.PagingRequest.PageSize);
        parameters.Add("@StartDate", search.StartDate);
        parameters.Add("@EndDate", search.EndDate);
        parameters.Add("@RequestTypeCode", search.RequestTypeCode);
        parameters.Add("@EmployeeCode", search.EmployeeCode);
        // The stored procedure does the paging on the server, and only its first result set is
        // read.
        using (var multi = await connection.QueryMultipleAsync(
        "GetPaginatedArchiveRequests", parameters, commandType: CommandType.StoredProcedure))
        {
            var records = await multi.ReadAsync<ArchiveRequest>();
            // Count takes TotalRecords from the first row, or 0 for an empty page. For example, 10
            // rows carrying TotalRecords 57 give Count 57.
            return new PagingResult<ArchiveRequest>()
            {
                Items = records.ToList(),
                Count = records.Count() > 0 ? records.FirstOrDefault().TotalRecords : 0,
            };
        }
    }

    public bool IsSecurityUserEmployees(int userCode,int employeeCode)
    {
        var secUserEmployees = _context.
            SecurityUserEmployees.
            AsNoTracking().
            Where(p => p.SecurityUserCode == userCode).
            Select(x => x.EmployeeCode).
            ToList();

        var userEmployeeCode = _context.SecurityUsers.
            AsNoTracking().
            Where(p => p.SecurityUserCode == userCode).
            Select(p => p.EmployeeCode).
            FirstOrDefault();

        // Unlike GetAll, a missing own employee code adds nothing here, so employee code 0 passes
        // only if it is explicitly linked to the user.
        if (userEmployeeCode.HasValue)
            secUserEmployees.Add(userEmployeeCode.Value);

        return secUserEmployees.Contains(employeeCode);
    }
}
