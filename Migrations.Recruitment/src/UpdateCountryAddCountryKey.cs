/*
 * Defines a database migration for the recruitment context. Up runs two raw SQL scripts built by
 * InsertQuery, the Country one first and then the ForeignerUser one. Down removes the
 * ForeignerUser CountryCode foreign key, index and column, then the Country CountryKey column.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(RecruitmentContext))]
    [Migration("20260503083651_UpdateCountryAddCountryKey")]
    public partial class UpdateCountryAddCountryKey : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // With suppressTransaction false, each script runs inside the transaction the
            // migration opens rather than outside it.
            migrationBuilder.Sql(InsertQuery.GetInsertQueryUpdateCountryAddCountryKey(), suppressTransaction: false);
            migrationBuilder.Sql(InsertQuery.GetInsertQueryUpdateForeignerUserCountry(), suppressTransaction: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first and its index second, because the CountryCode
            // column cannot be dropped while either still refers to it.
            migrationBuilder.DropForeignKey(
                name: "FK_ForeignerUser_Country_CountryCode",
                table: "ForeignerUser",
                schema: "dbo");

            migrationBuilder.DropIndex(
                name: "IX_ForeignerUser_CountryCode",
                table: "ForeignerUser",
                schema: "dbo");

            // Dropping the column also discards any CountryCode values stored on ForeignerUser
            // rows.
            migrationBuilder.DropColumn(
                name: "CountryCode",
                table: "ForeignerUser",
                schema: "dbo");

            migrationBuilder.DropColumn(
                name: "CountryKey",
                table: "Country",
                schema: "dbo");
        }
    }
}
