using DAL.AdditionalHR.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.AdditionalHR.ApplicationContext
{
    /// <summary>
    /// EF Core context for the AdditionalHR (orientation) tables. Like ArchiveContext, its connection
    /// always comes from ConnectionManager.BranchConnectionString, the current request's branch.
    /// </summary>
    public class AdditionalHRContext : DbContext
    {
        public AdditionalHRContext(DbContextOptions<AdditionalHRContext> options) : base(options)
        {
        }

        public virtual DbSet<Orientation> Orientations { get; set; }
        public virtual DbSet<SecurityUser> SecurityUsers { get; set; }
        public virtual DbSet<SystemMenu> SystemMenu { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            base.OnConfiguring(optionsBuilder);

            // Runs after the options passed to the constructor, so the branch connection string
            // replaces theirs.
            optionsBuilder.UseSqlServer(ConnectionManager.BranchConnectionString, o => o.UseCompatibilityLevel(110));
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfigurationsFromAssembly(typeof(AdditionalHRContext).Assembly);
        }
    }
}
