using System;
using DAL.Archive.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace DAL.Archive.Migrations
{
    [DbContext(typeof(ArchiveContext))]
    [Migration("20250225091401_AddArcPrivilegeGroup")]
    public partial class AddArcPrivilegeGroup : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "PrivilegeGroups",
                schema: "ArcCorp",
                columns: table => new
                {
                    PrivilegeGroupCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EntityCode = table.Column<int>(type: "int", nullable: false),
                    SecurityGroupCode = table.Column<int>(type: "int", nullable: false),
                    AllUser = table.Column<bool>(type: "bit", nullable: false),
                    PrivilegeRelatedCode = table.Column<byte>(type: "tinyint", nullable: false),
                    CreatedBy = table.Column<int>(type: "int", nullable: false),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: false),
                    ModifiedBy = table.Column<int>(type: "int", nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PrivilegeGroups", x => x.PrivilegeGroupCode);
                    table.ForeignKey(
                        name: "FK_PrivilegeGroups_SecurityGroup_SecurityGroupCode",
                        column: x => x.SecurityGroupCode,
                        principalSchema: "dbo",
                        principalTable: "SecurityGroup",
                        principalColumn: "SecurityGroupCode",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateTable(
                name: "PrivilegeGroupUserDetails",
                schema: "ArcCorp",
                columns: table => new
                {
                    PrivilegeGroupDetailUserCode = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    PrivilegeGroupCode = table.Column<int>(type: "int", nullable: false),
                    UserCode = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PrivilegeGroupUserDetails", x => x.PrivilegeGroupDetailUserCode);
                    table.ForeignKey(
                        name: "FK_PrivilegeGroupUserDetails_PrivilegeGroups_PrivilegeGroupCode",
                        column: x => x.PrivilegeGroupCode,
                        principalSchema: "ArcCorp",
                        principalTable: "PrivilegeGroups",
                        principalColumn: "PrivilegeGroupCode",
                        onDelete: ReferentialAction.Restrict);
                });

            migrationBuilder.CreateIndex(
                name: "IX_PrivilegeGroups_SecurityGroupCode",
                schema: "ArcCorp",
                table: "PrivilegeGroups",
                column: "SecurityGroupCode");

            migrationBuilder.CreateIndex(
                name: "IX_PrivilegeGroupUserDetails_PrivilegeGroupCode",
                schema: "ArcCorp",
                table: "PrivilegeGroupUserDetails",
                column: "PrivilegeGroupCode");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "PrivilegeGroupUserDetails",
                schema: "ArcCorp");

            migrationBuilder.DropTable(
                name: "PrivilegeGroups",
                schema: "ArcCorp");
        }
    }
}
