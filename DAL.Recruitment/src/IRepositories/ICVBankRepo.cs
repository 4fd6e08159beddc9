using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;

namespace DAL.Recruitment.IRepositories
{
    public interface ICVBankRepo : IGenericRepository<RecruitEmployee>
    {
        /// <summary>
        /// Applications filtered by the search's job and candidate, newest first.
        /// </summary>
        IQueryable<ApplyForJob> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search);
    }
}
