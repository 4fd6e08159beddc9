/*
 * Schema migration for the recruitment context: the upgrade runs a raw SQL script taken from
 * InsertQuery, and the rollback removes the two offer file name columns from dbo.Rec_JobOffer.
 */
using DAL.Recruitment.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Recruitment.Migrations
{
	/// <inheritdoc />
	[DbContext(typeof(RecruitmentContext))]
	[Migration("20260517103207_UpdateJobOfferAddOfferFile")]
	public partial class UpdateJobOfferAddOfferFile : Migration
	{
		/// <inheritdoc />
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// Passing false for suppressTransaction keeps the script inside the migration's
			// transaction, so if it fails it is rolled back along with the rest of the migration.
			migrationBuilder.Sql(InsertQuery.GetInsertQueryUpdateJobOfferAddOfferFile(), false);
		}

		/// <inheritdoc />
		protected override void Down(MigrationBuilder migrationBuilder)
		{
			// Rolling back deletes these columns and any file names stored in them.
			migrationBuilder.DropColumn(
				name: "OfferFileName",
				table: "Rec_JobOffer",
				schema: "dbo");

			// Each DropColumn call removes one column, so the second column needs its own call.
			migrationBuilder.DropColumn(
				name: "OfferSignatureFileName",
				table: "Rec_JobOffer",
				schema: "dbo");
		}
	}
}
