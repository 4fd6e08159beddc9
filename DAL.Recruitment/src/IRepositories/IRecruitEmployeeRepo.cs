using DAL.Recruitment.Entities;

namespace DAL.Recruitment.IRepositories
{
    public interface IRecruitEmployeeRepo : IGenericRepository<RecruitEmployee>
    {
        /// <summary>
        /// The personal data of the candidate with this ForeignerUserCode, with its user (and the
        /// user's country) and lookups; null when there is none.
        /// </summary>
        RecruitEmployee GetCandidateDetials(int foreignerUserCode);
        /// <summary>
        /// The personal data of the candidate with this ForeignerUserCode, with its user.
        /// </summary>
        RecruitEmployee GetCandidateNameAndEmail(int foreignerUserCode);
    }
}
