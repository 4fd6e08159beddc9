using Microsoft.EntityFrameworkCore.Migrations;


namespace DAL.Archive.Migrations
{
    /// <inheritdoc />
    public partial class UpdateArcTages : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
           
        }
    }
}
