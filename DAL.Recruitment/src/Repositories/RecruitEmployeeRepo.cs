/*
 * Looks up a candidate's personal data by the account code (ForeignerUserCode) rather than by its
 * RecruitEmployeeCode key. It offers two weights: with every lookup for showing details, or with
 * the account only. Both read untracked, so changes made to the results are not saved by Commit.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.Repositories
{
    public class RecruitEmployeeRepo : GenericRepository<RecruitEmployee>, IRecruitEmployeeRepo
    {
        public RecruitEmployeeRepo(RecruitmentContext context) : base(context)
        {
        }

        public RecruitEmployee GetCandidateDetials(int foreignerUserCode)
        {
            return _context.RecruitEmployees
                .Include(x => x.ForeignerUserNavigation).ThenInclude(x => x.Country)
                .Include(x => x.NationalityNavigation)
                .Include(x => x.CountryNavigation)
                .Include(x => x.CityNavigation)
                .Include(x => x.VisaStatusNavigation)
                .Include(x => x.MaritalStatuNavigation)
                .Include(x => x.MilitaryNavigation)
                .AsNoTracking()
                .FirstOrDefault(x => x.ForeignerUserCode == foreignerUserCode);
        }

        /// <summary>
        /// Only the account is loaded, and the candidate's name and e-mail are read from it.
        /// </summary>
        public RecruitEmployee GetCandidateNameAndEmail(int foreignerUserCode)
        {
            return _context.RecruitEmployees
                .Include(x => x.ForeignerUserNavigation)
                .AsNoTracking()
                .FirstOrDefault(x => x.ForeignerUserCode == foreignerUserCode);
        }
    }
}
