/*
 * Reads the lists attached to one candidate's personal data, each filtered by RecruitEmployeeCode.
 * Experiences come back as a tracked, unexecuted query, so callers can narrow it further or edit
 * the rows and commit them. Contacts and references are loaded untracked as finished lists, so
 * changes to them are not saved.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.Repositories
{
    public class RecruitEmployeeDataRepo : IRecruitEmployeeDataRepo
    {
        private readonly RecruitmentContext _context;

        public RecruitEmployeeDataRepo(RecruitmentContext context)
        {
            _context = context;
        }

        public IQueryable<RecruitEmployeeExperiance> GetRecruitEmployeeExperiances(int recruitEmployeeCode)
        {
            // Ordering by experience code keeps the list order stable across calls.
            return _context.RecruitEmployeeExperiances.Where(x => x.RecruitEmployeeCode == recruitEmployeeCode)
                .OrderBy(x => x.RecruitEmployeeExperianceCode);
        }

        public IEnumerable<RecruitEmployeeContact> GetRecruitEmployeeContacts(int recruitEmployeeCode)
        {
            // Including the contact type lets it be read without another query per contact.
            return _context.RecruitEmployeeContacts.Include(x => x.ContactTypeNavigation).AsNoTracking()
                .Where(x => x.RecruitEmployeeCode == recruitEmployeeCode).ToList();
        }

        public IEnumerable<RecruitEmployeeReference> GetRecruitEmployeeReferences(int recruitEmployeeCode)
        {
            return _context.RecruitEmployeeReferences.AsNoTracking()
                .Where(x => x.RecruitEmployeeCode == recruitEmployeeCode).ToList();
        }
    }
}
