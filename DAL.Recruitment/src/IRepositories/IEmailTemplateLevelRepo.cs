using DAL.Recruitment.Entities;

namespace DAL.Recruitment.IRepositories
{
    public interface IEmailTemplateLevelRepo
    {
        /// <summary>
        /// The template for the location that fits the job best: one for its job type, else one for
        /// its general type, else the location's general template (no types); null when none.
        /// </summary>
        EmailTemplate GetEmailTemplateByJobType(int emailForLocation, int? generalTypeCode, int? jobTypeCode);
    }
}
