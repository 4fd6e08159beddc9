using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.Recruitment.ApplicationContext
{
    /// <summary>
    /// EF Core context for the recruitment tables. Its connection always comes from
    /// ConnectionManager.BranchConnectionString, so each request reaches its own branch database.
    /// </summary>
    public class RecruitmentContext : DbContext
    {
        public RecruitmentContext(DbContextOptions<RecruitmentContext> options) : base(options)
        {
        }

        public virtual DbSet<RecruitEmployee> RecruitEmployees { get; set; }
        public virtual DbSet<RecruitEmployeeExperiance> RecruitEmployeeExperiances { get; set; }
        public virtual DbSet<RecruitEmployeeContact> RecruitEmployeeContacts { get; set; }
        public virtual DbSet<RecruitEmployeeReference> RecruitEmployeeReferences { get; set; }
        public virtual DbSet<ApplyForJob> ApplyForJobs { get; set; }
        public virtual DbSet<RecruitJob> RecruitJobs { get; set; }
        public virtual DbSet<JobOffer> JobOffers { get; set; }
        public virtual DbSet<JobOfferDetail> JobOfferDetails { get; set; }
        public virtual DbSet<RecruitJobOfferParameter> RecruitJobOfferParameters { get; set; }
        public virtual DbSet<EmailTemplate> EmailTemplates { get; set; }
        public virtual DbSet<SecurityUser> SecurityUsers { get; set; }
        public virtual DbSet<SystemMenu> SystemMenu { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            base.OnConfiguring(optionsBuilder);

            // Runs after the options passed to the constructor, so the branch connection string
            // replaces theirs (as in ArchiveContext).
            optionsBuilder.UseSqlServer(ConnectionManager.BranchConnectionString, o => o.UseCompatibilityLevel(110));
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfigurationsFromAssembly(typeof(RecruitmentContext).Assembly);
        }
    }
}
