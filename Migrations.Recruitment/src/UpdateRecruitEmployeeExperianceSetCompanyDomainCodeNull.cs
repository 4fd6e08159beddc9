/*
 * Migration for RecruitmentContext whose Up runs a raw SQL script built by InsertQuery, and whose
 * Down makes CompanyDomainCode on dbo.Rec_RecruitEmployeeExperiance a non-nullable int again.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Recruitment;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20260504081823_UpdateRecruitEmployeeExperianceSetCompanyDomainCodeNull")]
    public partial class UpdateRecruitEmployeeExperianceSetCompanyDomainCodeNull : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Passing false for suppressTransaction keeps the script inside the migration's
            // transaction, so a failure rolls it back with the migration.
            migrationBuilder.Sql(InsertQuery.GetInsertQuerySetCompanyDomainCodeNull(), false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down expects the column to be a nullable int; defaultValue 0 gives the restored NOT
            // NULL column a value to use.
            migrationBuilder.AlterColumn<int>(
                name: "CompanyDomainCode",
                schema: "dbo",
                table: "Rec_RecruitEmployeeExperiance",
                type: "int",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);
        }
    }
}
