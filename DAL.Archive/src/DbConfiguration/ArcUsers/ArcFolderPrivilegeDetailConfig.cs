/*
 * Maps folder privilege detail rows to the Arc_FolderPrivilegeDetail table, each row linking one
 * security user to one folder privilege with required view and edit flags.
 */
using DAL.Archive.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;


namespace DAL.Archive.DbConfiguration.ArcUsers
{
    public class ArcFolderPrivilegeDetailConfig : IEntityTypeConfiguration<ArcFolderPrivilegeDetail>
    {
        public void Configure(EntityTypeBuilder<ArcFolderPrivilegeDetail> builder)
        {
            //Primary Key
            builder.HasKey(e => e.FolderPrivilegeDetailCode);

            //Table
            builder.ToTable("Arc_FolderPrivilegeDetail");


            //Columns           
            builder.Property(c => c.UserCode).IsRequired(true);
            builder.Property(c => c.FolderPrivilegeCode).IsRequired(true);
            builder.Property(c => c.ViewFolder).IsRequired(true);
            builder.Property(c => c.EditFolder).IsRequired(true);

            // ClientSetNull gives the foreign key no database-side cascade: deleting a folder
            // privilege that still has detail rows is not handled by the database, and EF only
            // acts on dependents it is tracking.
            builder.HasOne(d => d.FolderPrivilegeCodeNavigation).WithMany(p => p.Arc_FolderPrivilegeDetail).HasForeignKey(d => d.FolderPrivilegeCode).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_Arc_FolderPrivilegeDetail_Arc_FolderPrivilege");
            // Same delete rule for the link to the security user through UserCode.
            builder.HasOne(d => d.SecurityUserCodeNavigation).WithMany(r => r.ArcFolderPrivilegeDetails).HasForeignKey(d => d.UserCode).OnDelete(DeleteBehavior.ClientSetNull).HasConstraintName("FK_Arc_FolderPrivilegeDetail_SecurityUser");
        }
    }
}
