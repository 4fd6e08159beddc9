/*
 * Entity Framework Core context for the archive database: it exposes the entity sets, applies
 * their mapping configurations and can run a raw scalar query. The SQL Server connection string
 * comes from ConnectionManager's per-request branch string, both in the shared static options and
 * again in OnConfiguring each time an instance is configured.
 */
using DAL.Archive.Entities;
using Microsoft.EntityFrameworkCore;
using System.Reflection;
using System.Data.SqlClient;

namespace DAL.Archive.ApplicationContext
{
    public class ArchiveContext : DbContext
    {
        /// <summary>
        /// Wraps a DbContextOptions built from an AppConfiguration, which means from the branch
        /// connection string current when this constructor runs.
        /// </summary>
        public class OptionsBuild
        {
            public OptionsBuild()
            {
                Setting = new AppConfiguration();
                OpsBuilder = new DbContextOptionsBuilder<ArchiveContext>();
                OpsBuilder.UseSqlServer(Setting.sqlConnectionString);
                DbOptions = OpsBuilder.Options;
            }
            public DbContextOptionsBuilder<ArchiveContext> OpsBuilder { get; set; }
            public DbContextOptions<ArchiveContext> DbOptions { get; set; }
            private AppConfiguration Setting { get; set; }
        }
        /// <summary>
        /// The static initializer runs once, when the type is first initialized, so these options
        /// hold the branch connection string of whichever flow got there first; later requests of
        /// other branches do not change them.
        /// </summary>
        public static OptionsBuild ops = new OptionsBuild();

        /// <summary>
        /// With no options passed, the provider and connection come only from OnConfiguring.
        /// </summary>
        public ArchiveContext() { }
        public ArchiveContext(DbContextOptions<ArchiveContext> options) : base(options)
        {
        }

        public virtual DbSet<ArcEmpDocumentType> DocumentTypes { get; set; }
        public virtual DbSet<ArcEmpDocument> Documents { get; set; }
        public virtual DbSet<SecurityUser> SecurityUsers { get; set; }
        public virtual DbSet<SystemMenu> SystemMenu { get; set; }
        public virtual DbSet<Employee> Employees { get; set; }
        public virtual DbSet<Section> Sections { get; set; }
        public virtual DbSet<SecurityUserEmployee> SecurityUserEmployees { get; set; }
        public virtual DbSet<UserType> UserTypes { get; set; }
        public DbSet<City> Cities { get; set; }
        public DbSet<Country> Countries { get; set; }
        public DbSet<Category> Categories { get; set; }
        public DbSet<ArcCorpDocumentType> ArcCorpDocumentTypes { get; set; }
        public DbSet<ArcCorpDocumentTypeUserType> ArcCorpDocumentTypeUserTypes { get; set; }
        public DbSet<Project> Projects { get; set; }
        public DbSet<PrivilegeGroup> PrivilegeGroups { get; set; }
        public DbSet<PrivilegeGroupUserDetail> PrivilegeGroupUserDetails { get; set; }
        public DbSet<ProjectDocument> ProjectDocuments { get; set; }
        public DbSet<ProjectDocumentFile> ProjectDocumentFiles { get; set; }
        public DbSet<RequestDocument> RequestDocuments { get; set; }
        public virtual DbSet<ArcDelegation> ArcDelegations { get; set; }
        public virtual DbSet<ArcFile> ArcFiles { get; set; }
        public virtual DbSet<ArcFileTage> ArcFileTages { get; set; }
        public virtual DbSet<ArcFolder> ArcFolders { get; set; }
        public virtual DbSet<ArcFolderPrivilege> ArcFolderPrivileges { get; set; }
        public virtual DbSet<ArcFolderPrivilegeDetail> ArcFolderPrivilegeDetails { get; set; }
        public virtual DbSet<ArcTage> ArcTages { get; set; }
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {

            base.OnConfiguring(optionsBuilder);

            // Runs for every instance, including ones built with ops.DbOptions; calling
            // UseSqlServer again sets the connection string to the current flow's branch string.
            // UseCompatibilityLevel(110) makes EF generate SQL for SQL Server compatibility level
            // 110.
            optionsBuilder.UseSqlServer(ConnectionManager.BranchConnectionString, o => o.UseCompatibilityLevel(110));
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfiguration(new DbConfiguration.ArcEmpDocumentTypeConfig());
            modelBuilder.ApplyConfiguration(new DbConfiguration.ArcEmpDocumentConfig());
            modelBuilder.ApplyConfiguration(new DbConfiguration.SecurityUserConfig());
            modelBuilder.ApplyConfiguration(new DbConfiguration.EmployeeConfig());
            modelBuilder.ApplyConfiguration(new DbConfiguration.SecurityUserEmployeeConfig());
            modelBuilder.ApplyConfiguration(new DbConfiguration.CityConfig());
            modelBuilder.ApplyConfiguration(new DbConfiguration.CountryConfig());
            // Scans this assembly for every IEntityTypeConfiguration with a parameterless
            // constructor, which brings in mappings such as ArcTageConfig; it runs after the
            // explicit calls above, so a configuration it applies can override settings they made
            // for the same entity.
            modelBuilder.ApplyConfigurationsFromAssembly(typeof(ArchiveContext).Assembly);

        }
        /// <summary>
        /// Runs the given SQL text as-is on the context's own connection and returns the first
        /// column of the first row, or null when there are no rows.
        /// </summary>
        public object GetSqlQueryScalar(string query)
        {
            var connection = this.Database.GetDbConnection();
            using var cmd = connection.CreateCommand();
            cmd.CommandText = query;
            // OpenConnection lets EF track that it opened the connection; the connection is left
            // open after this method returns and is closed when the context is disposed.
            this.Database.OpenConnection();
            return cmd.ExecuteScalar();
        }
    }
}
