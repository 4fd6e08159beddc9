/*
 * Declares project document access on top of IDomainRepository. It has a plain by-id lookup and
 * GetByIdWithRelation, a file status update, and an update that sets isBlocke for a project
 * document code.
 */
using DAL.Archive.Entities;
using DAL.Archive.Models;
using DALTATO.ArchitectureBase.IRepositories;

namespace DAL.Archive.IRepositories
{
    public interface IProjectDocumentRepo<ProjectDocument> : IDisposable, IDomainRepository<ProjectDocument>
    {
        IQueryable<ProjectDocument> GetAllQueryable();
        ProjectDocument GetById(int id);
        ProjectDocument GetByIdWithRelation(int id);
        void UpdateFileStatus(ProjectDocumentFile entity);
        void UpdateProjectDocumentBlockeStatus(int projectDocumentCode, bool isBlocke);
    }
}
