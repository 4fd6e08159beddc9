using DAL.Recruitment.Entities;
using DAL.Recruitment.Models;
using DALTATO.ExtensionMethods.Paging;

namespace DAL.Recruitment.IRepositories
{
    public interface IJobOfferRepo : IGenericRepository<JobOffer>
    {
        PagingResult<RecruitJobCandidatesDto> GetCandidatesForJobOffer(RecruitJobCandidatesSearchDto search);
        /// <summary>
        /// The candidate's offers for the job with their details, oldest first.
        /// </summary>
        IEnumerable<JobOffer> GetJobOffer(int recruitJobCode, int foreignerUserCode);
        /// <summary>
        /// The offer with its candidate and details (tracked); null when missing.
        /// </summary>
        JobOffer GetOfferDetailsById(int jobOfferCode);
        JobOffer GetOfferByIdAsNoTracking(int jobOfferCode);
        /// <summary>
        /// The serial number the candidate's next offer for the job gets: the highest so far plus 1.
        /// </summary>
        int GetMaxSerialNumber(int foreignerUserCode, int recruitJobCode);
        /// <summary>
        /// The highest offer code of the candidate for the job; 0 when there is none.
        /// </summary>
        int GetMaxJobOfferCode(int recruitJobCode, int foreignerUserCode);
        IEnumerable<RecruitJobOfferParameter> GetJobOfferParameters(int recruitJobCode);
        /// <summary>
        /// The RecruitEmployeeCode of the candidate's personal data; 0 when there is none.
        /// </summary>
        int GetEmployeeCodeCodeByForeignerUserCode(int foreignerUserCode);
        /// <summary>
        /// Marks the stored offer with this JobOfferCode as e-mailed.
        /// </summary>
        void UpdateJobOfferSendEmail(JobOffer entity);
        /// <summary>
        /// Saves only the offer's OfferStatus.
        /// </summary>
        void JobOfferChangeStatus(JobOffer entity);
    }
}
