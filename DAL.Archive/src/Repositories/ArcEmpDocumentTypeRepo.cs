/*
 * Data access for archive document types over an Entity Framework context. Add, Edit and Remove
 * only stage changes on the shared context for the caller to save. Reads are untracked, and
 * disposing the repository disposes the context.
 */
using DAL.Archive.ApplicationContext;
using DAL.Archive.Entities;
using DAL.Archive.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Dto;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;

namespace DAL.Archive.Repositories;

public class ArcEmpDocumentTypeRepo :
    IArcEmpDocumentTypeRepo<ArcEmpDocumentType>
{
    private ArchiveContext _context;

    public ArcEmpDocumentTypeRepo(ArchiveContext context)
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

        // Disposes the context the repository was given and clears the field, so a repeated
        // Dispose returns early.
        _context.Dispose();
        _context = null;
    }

    public void Add(ArcEmpDocumentType entity)
    {
        _context.DocumentTypes.Add(entity);
    }

    public void Edit(ArcEmpDocumentType entity)
    {
        // Single throws unless exactly one type has this code. The original creation stamp is then
        // copied onto the incoming entity so SetValues keeps it.
        var oldEntity =
            _context.DocumentTypes.Include(x => x.Audit).Single(c => c.DocumentTypeCode == entity.DocumentTypeCode);

        entity.Audit.CreationDate = oldEntity.Audit.CreationDate;
        entity.Audit.CreatedBy = oldEntity.Audit.CreatedBy;

        // Audit is updated with its own SetValues call because copying values onto the type does
        // not reach the navigation.
        _context.Entry(oldEntity).CurrentValues.SetValues(entity);
        _context.Entry(oldEntity.Audit).CurrentValues.SetValues(entity.Audit);
    }

    public IEnumerable<ArcEmpDocumentType> GetAll()
    {
        return this._context.DocumentTypes
            .AsNoTracking().
            ToList();
    }

    public PagingResult<ArcEmpDocumentType> GetAll(QuickSearchDto search)
    {
        // The text filter goes to WhereIf, guarded by quick-search mode with non-empty text, and
        // matches Arabic name, name or short name by substring. ToPagingResult then pages the
        // result with the request's settings.
        return this._context.DocumentTypes
            .AsNoTracking()
            .WhereIf(search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch), p =>
            p.Arabic_Name.Contains(search.SrchQuickSearch) ||
            p.Name.Contains(search.SrchQuickSearch) ||
            p.ShortName.Contains(search.SrchQuickSearch))
           .ToPagingResult(search.PagingRequest);
    }

    public ArcEmpDocumentType GetById(int id)
    {
        // Returns null when no type has this code.
        return _context.DocumentTypes.
            AsNoTracking().
            FirstOrDefault(p => p.DocumentTypeCode == id);
    }

    public void Remove(ArcEmpDocumentType entity)
    {
        _context.DocumentTypes.Remove(entity);
    }
}
