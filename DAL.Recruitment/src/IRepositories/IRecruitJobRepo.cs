using DAL.Recruitment.Entities;

namespace DAL.Recruitment.IRepositories
{
    public interface IRecruitJobRepo : IGenericRepository<RecruitJob>
    {
        /// <summary>
        /// The name of the job's position in the current language; null when the job is missing.
        /// </summary>
        string GetJobName(int recruitJobCode);
    }
}
