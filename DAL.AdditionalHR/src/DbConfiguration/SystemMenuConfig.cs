using DAL.AdditionalHR.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.AdditionalHR.DbConfiguration;

/// <summary>
/// The ERP's own table, read only: made by the context that maps it fully (ArchiveContext), so it is
/// kept out of this context's migrations.
/// </summary>
public class SystemMenuConfig : IEntityTypeConfiguration<SystemMenu>
{
    public void Configure(EntityTypeBuilder<SystemMenu> builder)
    {
        builder.HasKey(e => e.SystemMenuCode);
        builder.ToTable("SystemMenu", t => t.ExcludeFromMigrations());
    }
}
