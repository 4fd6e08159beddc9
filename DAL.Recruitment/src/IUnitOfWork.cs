using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;

namespace DAL.Recruitment
{
    /// <summary>
    /// Gives the recruitment services every repository plus commit through one object; all
    /// repositories share one context, so one Commit saves their changes together.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        LogData LogData { get; set; }
        int Commit();

        IRecruitEmployeeRepo RecruitEmployeeRepository { get; }
        ICVBankRepo CVBankRepository { get; }
        IConfigParametersRepo ConfigParameterRepository { get; }
        IGenericRepository<ForeignerUser> ForeignerUsersRepository { get; }
        IGenericRepository<RecruitEmployeeExperiance> RecruitEmployeeExperianceRepo { get; }
        IJobOfferRepo JobOfferRepository { get; }
        IRecruitEmployeeDataRepo RecruitEmployeeDataRepository { get; }
        IGenericRepository<ApplyForJob> ApplyForJobsRepository { get; }
        IRecruitJobRepo RecruitJobRepository { get; }
        IGenericRepository<RecruitJobOfferParameter> RecruitJobOfferParameterRepository { get; }
        IEmailTemplateLevelRepo EmailTemplateLevelRepository { get; }
        IGenericRepository<SecurityUser> SecurityUserRepository { get; }
    }
}
