/*
 * Picks the e-mail template for a location, falling back from the most specific type match to the
 * location's general template.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.Repositories
{
    public class EmailTemplateLevelRepo : IEmailTemplateLevelRepo
    {
        private readonly RecruitmentContext _context;

        public EmailTemplateLevelRepo(RecruitmentContext context)
        {
            _context = context;
        }

        public EmailTemplate GetEmailTemplateByJobType(int emailForLocation, int? generalTypeCode, int? jobTypeCode)
        {
            // The location's templates are loaded once and untracked, so the three fallbacks below
            // run in memory without further queries.
            var templates = _context.EmailTemplates.AsNoTracking().Where(x => x.EmailForLocation == emailForLocation).ToList();
            // Example: with job type 5 and general type 2, a template with JobTypeCode 5 wins
            // whatever its GeneralTypeCode is. Failing that, one with no job type and
            // GeneralTypeCode 2 wins. Failing that, one with both codes null wins.
            return templates.FirstOrDefault(x => jobTypeCode.HasValue && x.JobTypeCode == jobTypeCode)
                ?? templates.FirstOrDefault(x => generalTypeCode.HasValue && x.JobTypeCode == null && x.GeneralTypeCode == generalTypeCode)
                ?? templates.FirstOrDefault(x => x.JobTypeCode == null && x.GeneralTypeCode == null);
        }
    }
}
