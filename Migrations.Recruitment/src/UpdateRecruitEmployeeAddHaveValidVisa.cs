/*
 * An Entity Framework Core migration for the recruitment context: applying it runs a raw SQL
 * script built by a helper, and reverting it drops the HaveValidVisa column from
 * dbo.Rec_RecruitEmployee.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20260429132924_UpdateRecruitEmployeeAddHaveValidVisa")]
    public partial class UpdateRecruitEmployeeAddHaveValidVisa : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // With suppressTransaction false, the script runs inside the migration's transaction,
            // so a failing statement rolls back together with the migration.
            migrationBuilder.Sql(InsertQuery.GetInsertQueryUpdateRecruitEmployeeAddHaveValidVisa(), suppressTransaction: false);
        }
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it, so reverting the migration
            // loses that data.
            migrationBuilder.DropColumn(
               name: "HaveValidVisa",
               table: "Rec_RecruitEmployee",
               schema: "dbo");
        }
    }
}
