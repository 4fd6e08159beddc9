/*
 * Adds a nullable RecruitJobCode column to dbo.Rec_RecruitEmployeeExperiance, indexes it, and
 * makes it a foreign key to Rec_RecruitJob.RecruitJobCode. The column has to exist before the
 * index and the key can refer to it.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.Recruitment.ApplicationContext;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20250709101208_updateRecruitEmployeeExperianceRecruitJobCode")]
    public partial class updateRecruitEmployeeExperianceRecruitJobCode : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable: experiences entered in the CV bank belong to no job.
            migrationBuilder.AddColumn<int>(
                name: "RecruitJobCode",
                schema: "dbo",
                table: "Rec_RecruitEmployeeExperiance",
                type: "int",
                nullable: true);

            // Indexes the new column so that joins and filters by job need not scan the whole
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_Rec_RecruitEmployeeExperiance_RecruitJobCode",
                schema: "dbo",
                table: "Rec_RecruitEmployeeExperiance",
                column: "RecruitJobCode");

            // Rows whose RecruitJobCode is null are not checked by the key. Any other value must
            // match an existing job, and without an onDelete argument the key takes no action on
            // delete, so deleting a referenced job fails.
            migrationBuilder.AddForeignKey(
                name: "FK_Rec_RecruitEmployeeExperiance_Rec_RecruitJob_RecruitJobCode",
                schema: "dbo",
                table: "Rec_RecruitEmployeeExperiance",
                column: "RecruitJobCode",
                principalSchema: "dbo",
                principalTable: "Rec_RecruitJob",
                principalColumn: "RecruitJobCode");
        }
    }
}
