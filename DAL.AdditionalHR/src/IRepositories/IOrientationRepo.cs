using DAL.AdditionalHR.Entities;

namespace DAL.AdditionalHR.IRepositories
{
    public interface IOrientationRepo : IGenericRepository<Orientation>
    {
        /// <summary>
        /// The orientation with its questions, files and the files' subtitles, tracked; null when
        /// missing.
        /// </summary>
        Orientation GetByIdWithDetails(int orientationCode);
    }
}
