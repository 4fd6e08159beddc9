/*
 * Adds an optional 150-character FileDescription column to ArcCorp.ProjectDocumentFiles and copies
 * each row's FileName into it; Down removes the column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DAL.Archive.Migrations
{
    public partial class updateProjectDocumentFileAddDescription : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows accept the new column before the backfill fills it.
            migrationBuilder.AddColumn<string>(
                name: "FileDescription",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles",
                type: "nvarchar(150)",
                maxLength: 150,
                nullable: true);

            // Must run after AddColumn; FileName is at most 50 characters, so it always fits the
            // 150-character description.
            migrationBuilder.Sql("update [ArcCorp].[ProjectDocumentFiles] set FileDescription=FileName");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored description, including ones edited after
            // the backfill.
            migrationBuilder.DropColumn(
                name: "FileDescription",
                schema: "ArcCorp",
                table: "ProjectDocumentFiles");
        }
    }
}
