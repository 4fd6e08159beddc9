/*
 * Declares query, edit and by-id lookup for request documents. Adding goes through
 * AddProjectDocument.
 */
namespace DAL.Archive.IRepositories
{
    public interface IRequestDocumentRepo<RequestDocument> : IDisposable
    {
        IQueryable<RequestDocument> GetAllQueryable();
        void AddProjectDocument(RequestDocument entity);
        void Edit(RequestDocument entity);
        RequestDocument GetById(int id);
    }
}
