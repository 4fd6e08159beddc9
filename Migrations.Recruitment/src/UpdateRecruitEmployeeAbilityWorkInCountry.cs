/*
 * Entity Framework Core migration for the recruitment context: applying it runs SQL text built by
 * InsertQuery, with suppressTransaction false so it runs inside the migration's transaction.
 * Rolling it back removes the AbilityWorkInCountry column from dbo.Rec_RecruitEmployee.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <summary>
    /// Description: Update RecruitEmployeeAbilityWorkInCountry
    /// </summary>
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20260513093009_UpdateRecruitEmployeeAbilityWorkInCountry")]
    public partial class UpdateRecruitEmployeeAbilityWorkInCountry : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            //Add column AbilityWorkInCountry to Rec_RecruitEmployee
            migrationBuilder.Sql(InsertQuery.GetInsertQueryRecruitEmployeeAbilityWorkInCountry(), false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback only drops the column and does not reverse the Up SQL in any other way, so
            // any values stored in that column are lost.
            migrationBuilder.DropColumn(
                name: "AbilityWorkInCountry",
                table: "Rec_RecruitEmployee",
                schema: "dbo");
        }
    }
}
