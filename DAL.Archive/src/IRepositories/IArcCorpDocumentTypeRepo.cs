/*
 * Declares the repository contract for corporate document types: the domain repository base,
 * disposal, two IQueryable listings and lookup by int id.
 */
using DAL.Archive.Entities;
using DALTATO.ArchitectureBase.IRepositories;
using System;
using System.Linq;


namespace DAL.Archive.IRepositories
{
    /// <summary>
    /// The type parameter shares the entity's name, so inside this interface ArcCorpDocumentType
    /// means whatever type argument is supplied, not the entity class.
    /// </summary>
    public interface IArcCorpDocumentTypeRepo<ArcCorpDocumentType> : IDomainRepository<ArcCorpDocumentType>, IDisposable
    {
        IQueryable<ArcCorpDocumentType> GetAll();
        IQueryable<ArcCorpDocumentType> GetAllQueryable();

        ArcCorpDocumentType GetById(int id);
    }
}
