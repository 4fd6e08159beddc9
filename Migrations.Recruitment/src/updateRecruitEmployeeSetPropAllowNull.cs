using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    public partial class updateRecruitEmployeeSetPropAllowNull : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Personal data fields become optional; the CV form requires each only when its
            // configuration setting says so.
            migrationBuilder.Sql(InsertQuery.GetInsertQuerySetPropAllowNull(), false);
        }
    }
}
