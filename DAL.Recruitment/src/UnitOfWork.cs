/*
 * Ties the recruitment repositories to one shared EF context and saves their changes with a single
 * SaveChanges. The change is audited when LogData is set with auditing on. Commit first turns the
 * tracked added, modified and deleted entries into audit records, filled with user and menu names
 * from SecurityUser and SystemMenu. It then saves, and writes the records to the branch log
 * database only if rows changed. The unit of work owns the context: disposing it disposes the
 * context.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using DAL.Recruitment.Repositories;
using LoggingDB;
using LoggingDB.Model;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment
{
    /// <summary>
    /// Carries who made a change, from which address and which menu, into the audit log. The
    /// description fields are filled by the unit of work from the user and menu tables.
    /// </summary>
    public class LogData
    {
        public string IPAddress;
        public int UserCode;
        public int MenuCode;
        public string UserNameWin;
        public string UserDescription;
        public string UserDescriptionAr;
        public string MenuDescription;
        public string MenuDescriptionAr;
        public string Remarks;
        public string RemarksAr;

        /// <summary>
        /// Commit audits only when this is true.
        /// </summary>
        public bool IsAuditingDataEnabled;

        /// <summary>
        /// When auditing is off, only the flag is set.
        /// </summary>
        public static LogData CreateLogData(string iPAddress, int userCode, int menuCode, string userNameWin, bool IsAuditingDataEnabled)
        {
            // With auditing off, IPAddress, UserCode and MenuCode stay null and 0, and Commit
            // skips the audit anyway.
            if (IsAuditingDataEnabled)
            {
                return new LogData()
                {
                    IPAddress = iPAddress,
                    UserCode = userCode,
                    MenuCode = menuCode,
                    UserNameWin = userNameWin,
                    IsAuditingDataEnabled = IsAuditingDataEnabled
                };
            }
            return new LogData()
            {
                IsAuditingDataEnabled = IsAuditingDataEnabled
            };
        }
    }

    /// <summary>
    /// Each repository property builds a new repository over the same context on every get.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private RecruitmentContext _context;

        /// <summary>
        /// Read on each use, so the current branch log connection string applies.
        /// </summary>
        private string LoggingConnectionString => ConnectionManager.BranchLogConnectionString;

        /// <summary>
        /// Null means no audit; set it before Commit for the change to be logged.
        /// </summary>
        public LogData LogData { get; set; }

        public UnitOfWork(RecruitmentContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Each get creates a new repository, which costs little because all state lives in the
        /// shared context.
        /// </summary>
        public IRecruitEmployeeRepo RecruitEmployeeRepository => new RecruitEmployeeRepo(_context);
        public ICVBankRepo CVBankRepository => new CVBankRepo(_context);
        /// <summary>
        /// Takes no context: its reads go through Dapper and are never part of Commit.
        /// </summary>
        public IConfigParametersRepo ConfigParameterRepository => new ConfigParametersRepo();
        public IGenericRepository<ForeignerUser> ForeignerUsersRepository => new GenericRepository<ForeignerUser>(_context);
        public IGenericRepository<RecruitEmployeeExperiance> RecruitEmployeeExperianceRepo => new GenericRepository<RecruitEmployeeExperiance>(_context);
        public IJobOfferRepo JobOfferRepository => new JobOfferRepo(_context);
        public IRecruitEmployeeDataRepo RecruitEmployeeDataRepository => new RecruitEmployeeDataRepo(_context);
        public IGenericRepository<ApplyForJob> ApplyForJobsRepository => new GenericRepository<ApplyForJob>(_context);
        public IRecruitJobRepo RecruitJobRepository => new RecruitJobRepo(_context);
        public IGenericRepository<RecruitJobOfferParameter> RecruitJobOfferParameterRepository => new GenericRepository<RecruitJobOfferParameter>(_context);
        public IEmailTemplateLevelRepo EmailTemplateLevelRepository => new EmailTemplateLevelRepo(_context);
        public IGenericRepository<SecurityUser> SecurityUserRepository => new GenericRepository<SecurityUser>(_context);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Because the field is set to null below, a second Dispose does nothing.
            if (!disposing || _context == null)
                return;

            _context.Dispose();
            _context = null;
        }

        /// <summary>
        /// Audit entries are built before SaveChanges (afterwards the tracker no longer knows what
        /// changed) and written to the log database after a save that changed rows. Failures of the
        /// audit never stop or undo the save. Returns the number of rows written.
        /// </summary>
        public int Commit()
        {
            var isAuditingDataEnabled = false;
            List<AuditDataModel> logEntries = new List<AuditDataModel>();

            try
            {
                // Reading LogData inside the try means a failure here leaves auditing off while
                // the save still runs.
                isAuditingDataEnabled = LogData != null && LogData.IsAuditingDataEnabled;
                if (isAuditingDataEnabled)
                {
                    // Any exception while building the entries is swallowed and yields an empty
                    // list.
                    logEntries = GetLogEntries();
                }
            }
            catch (Exception)
            {
            }

            // Exceptions from the save itself are not caught; they reach the caller, and no audit
            // is written.
            int saveChanges = _context.SaveChanges();

            // A save that changed no rows writes no audit, even if entries were built.
            if (isAuditingDataEnabled && saveChanges > 0)
            {
                LogSaveChangesData(logEntries);
            }

            return saveChanges;
        }

        private List<AuditDataModel> GetLogEntries()
        {
            try
            {
                // Only these three states count; unchanged and detached entries are left out of
                // the audit.
                var modifiedEntries = _context.ChangeTracker.Entries().Where(p => p.State == EntityState.Added || p.State == EntityState.Deleted || p.State == EntityState.Modified).ToList();
                if (modifiedEntries.Count == 0)
                {
                    return new List<AuditDataModel>();
                }

                // An unknown user or menu code gives null here. The name reads below then throw,
                // the catch returns an empty list, and the change is saved without an audit.
                SecurityUser securityUser = _context.SecurityUsers.SingleOrDefault(p => p.SecurityUserCode == LogData.UserCode);
                SystemMenu systemMenu = _context.SystemMenu.SingleOrDefault(p => p.SystemMenuCode == LogData.MenuCode);

                LogData.UserDescription = securityUser.Name;
                LogData.UserDescriptionAr = securityUser.Arabic_Name;
                LogData.MenuDescription = systemMenu.Name;
                LogData.MenuDescriptionAr = systemMenu.Arabic_Name;

                LogDataModel logDataModel = new LogDataModel();
                AuditingDataRepository auditingDataRepository = new AuditingDataRepository(LoggingConnectionString);
                // LogData, now carrying the names, is copied into the logging model before the
                // entries are built from the tracked changes.
                auditingDataRepository.CopyObject(LogData, ref logDataModel);
                return auditingDataRepository.GetLogEntries(modifiedEntries, logDataModel);
            }
            catch (Exception)
            {
                return new List<AuditDataModel>();
            }
        }

        private void LogSaveChangesData(List<AuditDataModel> logEntries)
        {
            try
            {
                // A log failure is swallowed: the rows are already saved, so Commit still returns
                // their count.
                new AuditingDataRepository(LoggingConnectionString).Log(logEntries);
            }
            catch (Exception)
            {
            }
        }
    }
}
