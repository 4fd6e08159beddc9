/*
 * Adds to the generic job repository a lookup of the job's position name in the currently active
 * language.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using SharedKernel.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public class RecruitJobRepo : GenericRepository<RecruitJob>, IRecruitJobRepo
    {
        public RecruitJobRepo(RecruitmentContext context) : base(context)
        {
        }

        public string GetJobName(int recruitJobCode)
        {
            // The projection reads only the name. A missing job yields no row, so FirstOrDefault
            // gives null.
            return _context.RecruitJobs.Where(x => x.RecruitJobCode == recruitJobCode)
                .Select(x => HeaderDataProperties.IsSecondLang ? x.PositionNavigation.Arabic_Name : x.PositionNavigation.Name)
                .FirstOrDefault();
        }
    }
}
