using DAL.Recruitment.Entities;

namespace DAL.Recruitment.IRepositories
{
    /// <summary>
    /// The lists hanging on a candidate's personal data (RecruitEmployeeCode).
    /// </summary>
    public interface IRecruitEmployeeDataRepo
    {
        IQueryable<RecruitEmployeeExperiance> GetRecruitEmployeeExperiances(int recruitEmployeeCode);
        IEnumerable<RecruitEmployeeContact> GetRecruitEmployeeContacts(int recruitEmployeeCode);
        IEnumerable<RecruitEmployeeReference> GetRecruitEmployeeReferences(int recruitEmployeeCode);
    }
}
