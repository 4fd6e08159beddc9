/*
 * Declares storage and CRUD operations over archive files. ArcFile here is a type parameter, so
 * each implementer picks the element type. Per-user storage figures come back as decimal.
 */
namespace DAL.Archive.IRepositories
{
    public interface IArcFileRepo<ArcFile> : IDisposable
    {
        decimal GetMaxStorageForUser(int UserCode);
        decimal GetFileSizeForEachUser(int UserCode);
        IQueryable<ArcFile> GetAllQueryable();
        void RemoveRangeArcFile(List<ArcFile> entities);
        ArcFile GetById(int id);

        int GetNextFileSerial();

        int ValidateModel(ArcFile model);
        void Edit(ArcFile entityModel);
        void Add(ArcFile entity);
        void Remove(int id);
        List<ArcFile> GetByFolderCode(int folderCode);
    }
}
