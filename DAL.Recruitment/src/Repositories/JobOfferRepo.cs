/*
 * Handles job offers to candidates who applied for a recruitment job. It lists the applicants to
 * make offers to, reads offers with their details, derives the next serial number, and records
 * changes. Edit brings an offer's detail rows in line with a given list, matched by parameter.
 * UpdateJobOfferSendEmail and JobOfferChangeStatus each touch a single column. The write methods
 * only change tracked state on the shared context; nothing reaches the database until the unit of
 * work's Commit.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Models;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Recruitment;

namespace DAL.Recruitment.Repositories
{
    public class JobOfferRepo : GenericRepository<JobOffer>, IJobOfferRepo
    {
        public JobOfferRepo(RecruitmentContext context) : base(context)
        {
        }

        /// <summary>
        /// Ordering by application code before paging keeps pages stable between requests.
        /// CandidateName uses Arabic_Name when the second language is active, and a missing grade
        /// becomes 0.
        /// </summary>
        public PagingResult<RecruitJobCandidatesDto> GetCandidatesForJobOffer(RecruitJobCandidatesSearchDto search)
        {
            return _context.ApplyForJobs
                .WhereIf(search.RecruitJobCode.HasValue, x => x.RecruitJobCode == search.RecruitJobCode)
                .WhereIf(search.ForeignerUserCode.HasValue, x => x.ForeignerUserCode == search.ForeignerUserCode)
                .OrderBy(x => x.ApplyForJobCode)
                .Select(x => new RecruitJobCandidatesDto
                {
                    ApplyForJobCode = x.ApplyForJobCode,
                    RecruitJobCode = x.RecruitJobCode,
                    ForeignerUserCode = x.ForeignerUserCode,
                    CandidateName = HeaderDataProperties.IsSecondLang ? x.ForeignerUserNavigation.Arabic_Name : x.ForeignerUserNavigation.Name,
                    Email = x.ForeignerUserNavigation.Email,
                    PhoneNumber = x.ForeignerUserNavigation.PhoneNumber,
                    TotalGrade = x.TotalGrade ?? 0,
                    HaveOffers = x.HaveOffers,
                    IsHired = x.IsHired
                })
                .ToPagingResult(search.PagingRequest);
        }

        public IEnumerable<JobOffer> GetJobOffer(int recruitJobCode, int foreignerUserCode)
        {
            // Untracked, so changes made to the returned offers are not saved on their own; pass
            // them to Edit, which loads the stored row and copies the values onto it.
            return _context.JobOffers.Include(x => x.JobOfferDetails).AsNoTracking()
                .Where(x => x.RecruitJobCode == recruitJobCode && x.ForeignerUserCode == foreignerUserCode)
                .OrderBy(x => x.JobOfferCode)
                .ToList();
        }

        public JobOffer GetOfferDetailsById(int jobOfferCode)
        {
            // Tracked, so changes made to the returned offer or its details are saved by the next
            // Commit.
            return _context.JobOffers.Include(x => x.ForeignerUserNavigation).Include(x => x.JobOfferDetails)
                .FirstOrDefault(x => x.JobOfferCode == jobOfferCode);
        }

        public JobOffer GetOfferByIdAsNoTracking(int jobOfferCode)
        {
            // Same shape as GetOfferDetailsById but without the candidate, and untracked, so
            // changes to the result are not saved.
            return _context.JobOffers.Include(x => x.JobOfferDetails).AsNoTracking()
                .FirstOrDefault(x => x.JobOfferCode == jobOfferCode);
        }

        public int GetMaxSerialNumber(int foreignerUserCode, int recruitJobCode)
        {
            // The cast to int? makes Max return null instead of throwing when there are no offers.
            // Example: with serials 1 and 3 stored, the result is 4; with none, it is 1.
            return (_context.JobOffers
                .Where(x => x.RecruitJobCode == recruitJobCode && x.ForeignerUserCode == foreignerUserCode)
                .Max(x => (int?)x.SerialNumber) ?? 0) + 1;
        }

        public int GetMaxJobOfferCode(int recruitJobCode, int foreignerUserCode)
        {
            // The same int? cast turns "no offers" into 0 rather than an exception.
            return _context.JobOffers
                .Where(x => x.RecruitJobCode == recruitJobCode && x.ForeignerUserCode == foreignerUserCode)
                .Max(x => (int?)x.JobOfferCode) ?? 0;
        }

        public IEnumerable<RecruitJobOfferParameter> GetJobOfferParameters(int recruitJobCode)
        {
            // Sorting by the parameter's OrderNo gives the order in which the offer lists its
            // parameters.
            return _context.RecruitJobOfferParameters.Include(x => x.JobOfferParameterNavigation).AsNoTracking()
                .Where(x => x.RecruitJobCode == recruitJobCode)
                .OrderBy(x => x.JobOfferParameterNavigation.OrderNo)
                .ToList();
        }

        public int GetEmployeeCodeCodeByForeignerUserCode(int foreignerUserCode)
        {
            // Projecting to int makes FirstOrDefault return 0 when the candidate has no personal
            // data.
            return _context.RecruitEmployees.Where(x => x.ForeignerUserCode == foreignerUserCode)
                .Select(x => x.RecruitEmployeeCode).FirstOrDefault();
        }

        /// <summary>
        /// Updates the stored offer and brings its details to the given list: values of the same
        /// parameter are updated, new parameters added, missing ones removed. Without a detail list
        /// the stored details stay.
        /// </summary>
        public override void Edit(JobOffer entity)
        {
            // Loading the stored offer with its details lets old and new details be compared. If
            // an instance with this key is already tracked, the query returns that same instance.
            var stored = _context.JobOffers.Include(x => x.JobOfferDetails).FirstOrDefault(x => x.JobOfferCode == entity.JobOfferCode);
            if (stored == null)
            {
                // Unknown offer: falls back to the generic Edit, which marks the given entity for
                // update.
                base.Edit(entity);
                return;
            }
            // Copies scalar values only; the details collection is synchronised below.
            _context.Entry(stored).CurrentValues.SetValues(entity);
            // When the caller passed the tracked instance itself, its details already are the
            // stored ones, so there is nothing to synchronise.
            if (entity.JobOfferDetails == null || ReferenceEquals(entity, stored))
            {
                return;
            }
            // Iterates over a copy, so removals cannot disturb the loop. Example: stored
            // parameters {1,2,3} and given {2,3,4}: 1 is removed, 2 and 3 are updated, and 4 is
            // added.
            foreach (var detail in stored.JobOfferDetails.ToList())
            {
                if (!entity.JobOfferDetails.Any(d => d.JobOfferParameterCode == detail.JobOfferParameterCode))
                {
                    _context.JobOfferDetails.Remove(detail);
                }
            }
            foreach (var detail in entity.JobOfferDetails)
            {
                // Setting the foreign key makes both updated and added details point to this
                // offer.
                detail.JobOfferCode = stored.JobOfferCode;
                var storedDetail = stored.JobOfferDetails.FirstOrDefault(d => d.JobOfferParameterCode == detail.JobOfferParameterCode);
                if (storedDetail != null)
                {
                    _context.Entry(storedDetail).CurrentValues.SetValues(detail);
                }
                else
                {
                    // The new detail joins the tracked collection, where change detection picks it
                    // up at Commit.
                    stored.JobOfferDetails.Add(detail);
                }
            }
        }

        public void UpdateJobOfferSendEmail(JobOffer entity)
        {
            // Find returns the tracked instance if there is one, otherwise it queries the
            // database; an unknown code changes nothing.
            var stored = _context.JobOffers.Find(entity.JobOfferCode);
            if (stored != null)
            {
                // Only this flag changes on the tracked row; the other values of the passed entity
                // are ignored.
                stored.SendEmail = true;
            }
        }

        public void JobOfferChangeStatus(JobOffer entity)
        {
            // A detached entity is attached as unchanged, so marking OfferStatus alone makes
            // Commit write just that column.
            var entry = _context.Entry(entity);
            if (entry.State == EntityState.Detached)
            {
                _context.JobOffers.Attach(entity);
            }
            entry.Property(x => x.OfferStatus).IsModified = true;
        }
    }
}
