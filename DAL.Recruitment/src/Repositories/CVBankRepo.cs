/*
 * Reads candidates' CVs (RecruitEmployee rows) together with their accounts, and builds filtered
 * queries over job applications. GetAll and GetById replace the generic versions so that the
 * account and its country are loaded as well. Add, Edit and Remove from the generic repository
 * work unchanged on the shared context.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Models;
using DALTATO.ExtensionMethods;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.Repositories
{
    public class CVBankRepo : GenericRepository<RecruitEmployee>, ICVBankRepo
    {
        public CVBankRepo(RecruitmentContext context) : base(context)
        {
        }

        /// <summary>
        /// Every CV with its candidate's account (and the account's country).
        /// </summary>
        public override IEnumerable<RecruitEmployee> GetAll()
        {
            return _context.RecruitEmployees.Include(x => x.ForeignerUserNavigation).ThenInclude(x => x.Country).ToList();
        }

        /// <summary>
        /// The CV with this RecruitEmployeeCode and its candidate's account; null when missing.
        /// </summary>
        public override RecruitEmployee GetById(int id)
        {
            return _context.RecruitEmployees.Include(x => x.ForeignerUserNavigation).ThenInclude(x => x.Country)
                .FirstOrDefault(x => x.RecruitEmployeeCode == id);
        }

        /// <summary>
        /// The query is returned unexecuted, so the caller can page or project it. With neither
        /// filter set, it covers every application, highest ApplyForJobCode first.
        /// </summary>
        public IQueryable<ApplyForJob> GetCandidatesAppliedJobsByRecJob(RecruitJobCandidatesSearchDto search)
        {
            return _context.ApplyForJobs
                .WhereIf(search.RecruitJobCode.HasValue, x => x.RecruitJobCode == search.RecruitJobCode)
                .WhereIf(search.ForeignerUserCode.HasValue, x => x.ForeignerUserCode == search.ForeignerUserCode)
                .OrderByDescending(x => x.ApplyForJobCode);
        }
    }
}
