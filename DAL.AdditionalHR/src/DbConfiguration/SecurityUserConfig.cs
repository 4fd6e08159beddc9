using DAL.AdditionalHR.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.AdditionalHR.DbConfiguration;

/// <summary>
/// The ERP's own table, read only: made by the context that maps it fully (ArchiveContext), so it is
/// kept out of this context's migrations.
/// </summary>
public class SecurityUserConfig : IEntityTypeConfiguration<SecurityUser>
{
    public void Configure(EntityTypeBuilder<SecurityUser> builder)
    {
        builder.HasKey(e => e.SecurityUserCode);
        builder.ToTable("SecurityUser", t => t.ExcludeFromMigrations());
    }
}
