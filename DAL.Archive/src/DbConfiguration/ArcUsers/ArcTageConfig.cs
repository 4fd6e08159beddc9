/*
 * Maps tags to the Arc_Tages table with a required name of at most 250 characters and an optional
 * 500-character description, storing the audit value object in the same table.
 */
using DAL.Archive.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using SharedKernel.Global.Entities;

namespace DAL.Archive.DbConfiguration.ArcUsers
{
    public class ArcTageConfig : IEntityTypeConfiguration<ArcTage>
    {
        public void Configure(EntityTypeBuilder<ArcTage> builder)
        {
            //Primary Key
            builder.HasKey(e => e.TageCode);

            //Table
            builder.ToTable("Arc_Tages");

            //Columns           
            builder.Property(e => e.Name).IsRequired().HasMaxLength(250);
            builder.Property(e => e.Description).IsRequired(false).HasMaxLength(500);


            //object Value 
            builder.OwnsOne(b => b.Audit);
            // Marking the navigation required means every tag must carry an Audit instance; its
            // columns are not treated as an optional group.
            builder.Navigation(e => e.Audit).IsRequired();
            // Each OwnsOne(b => b.Audit) call returns the builder of the same owned type, so these
            // lines add to one mapping; HasColumnName drops EF's default owner prefix, giving
            // CreatedBy rather than Audit_CreatedBy.
            builder.OwnsOne(b => b.Audit).Property(b => b.CreatedBy).IsRequired(true).HasColumnName(nameof(CreateModify.CreatedBy));
            builder.OwnsOne(b => b.Audit).Property(b => b.ModifiedBy).IsRequired(false).HasColumnName(nameof(CreateModify.ModifiedBy));
            builder.OwnsOne(b => b.Audit).Property(b => b.CreationDate).IsRequired(true).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName(nameof(CreateModify.CreationDate));
            builder.OwnsOne(b => b.Audit).Property(b => b.ModificationDate).IsRequired(false).HasColumnType(SharedKernel.Global.PropertiesDataTypeSQL.DataTypeDateTime).HasColumnName(nameof(CreateModify.ModificationDate));
        }
    }
}
