/*
 * EF Core migration for RecruitmentContext: Up runs a SQL script supplied by InsertQuery, and Down
 * turns the dbo.Rec_RecruitEmployee HaveValidVisa column back into a required bit column.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(RecruitmentContext))]
    [Migration("20260513115106_UpdateRecruitEmployeeAddHaveValidVisaSetNull")]
    public partial class UpdateRecruitEmployeeAddHaveValidVisaSetNull : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // With suppressTransaction false, the script runs inside the migration's transaction,
            // so a failing script rolls back with the migration.
            migrationBuilder.Sql(InsertQuery.GetInsertQueryUpdateRecruitEmployeeAddHaveValidVisaSetNull(), suppressTransaction: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses nullable to non-nullable, with false as the column default.
            migrationBuilder.AlterColumn<bool>(
                name: "HaveValidVisa",
                schema: "dbo",
                table: "Rec_RecruitEmployee",
                type: "bit",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "bit",
                oldNullable: true);
        }
    }
}
