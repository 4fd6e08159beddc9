using DAL.AdditionalHR.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace DAL.AdditionalHR.DbConfiguration;

public class EmployeeOrientationConfig : IEntityTypeConfiguration<EmployeeOrientation>
{
    public void Configure(EntityTypeBuilder<EmployeeOrientation> builder)
    {
        builder.HasKey(e => e.EmployeeOrientationCode);
        builder.ToTable("EmployeeOrientations", DatabaseSettingsFields.AdditionalHRSchema);

        // EmployeeCode is a bare code of the ERP's Employees table.
        builder.HasIndex(e => new { e.EmployeeCode, e.OrientationCode });

        // An orientation with employees cannot be deleted.
        builder.HasOne(d => d.OrientationNavigation)
            .WithMany()
            .HasForeignKey(d => d.OrientationCode)
            .OnDelete(DeleteBehavior.Restrict);
    }
}
