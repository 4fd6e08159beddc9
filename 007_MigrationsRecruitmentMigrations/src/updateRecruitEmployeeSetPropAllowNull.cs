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

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rows left NULL get the default so the columns can become required again.
            migrationBuilder.AlterColumn<string>(
                name: "IdentityNumber", schema: "dbo", table: "Rec_RecruitEmployee",
                type: "nvarchar(20)", maxLength: 20, nullable: false, defaultValue: "",
                oldClrType: typeof(string), oldType: "nvarchar(20)", oldMaxLength: 20, oldNullable: true);

            migrationBuilder.AlterColumn<byte>(
                name: "MaritalCode", schema: "dbo", table: "Rec_RecruitEmployee",
                type: "tinyint", nullable: false, defaultValue: (byte)0,
                oldClrType: typeof(byte), oldType: "tinyint", oldNullable: true);

            migrationBuilder.AlterColumn<byte>(
                name: "GenderCode", schema: "dbo", table: "Rec_RecruitEmployee",
                type: "tinyint", nullable: false, defaultValue: (byte)0,
                oldClrType: typeof(byte), oldType: "tinyint", oldNullable: true);

            migrationBuilder.AlterColumn<DateTime>(
                name: "BirthDate", schema: "dbo", table: "Rec_RecruitEmployee",
                type: "datetime", nullable: false, defaultValue: new DateTime(1900, 1, 1),
                oldClrType: typeof(DateTime), oldType: "datetime", oldNullable: true);

            migrationBuilder.AlterColumn<int>(
                name: "CompanyDomainCode", schema: "dbo", table: "Rec_RecruitEmployeeExperiance",
                type: "int", nullable: false, defaultValue: 0,
                oldClrType: typeof(int), oldType: "int", oldNullable: true);

            migrationBuilder.AlterColumn<byte>(
                name: "GenderCode", schema: "dbo", table: "Rec_RecruitJob",
                type: "tinyint", nullable: false, defaultValue: (byte)0,
                oldClrType: typeof(byte), oldType: "tinyint", oldNullable: true);

            migrationBuilder.AlterColumn<int>(
                name: "CityCode", schema: "dbo", table: "Rec_RecruitEmployee",
                type: "int", nullable: false, defaultValue: 0,
                oldClrType: typeof(int), oldType: "int", oldNullable: true);
        }
    }
}
