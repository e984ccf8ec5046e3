/*
 * Creates the dbo.OrganizationCategory table when the migration is applied and drops it when it is
 * reverted. The audit fields CreatedBy, CreationDate, ModifiedBy and ModificationDate are stored
 * as plain columns of the same table, which matches how the target model maps the owned Audit
 * value.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using DAL.BasicData.ApplicationContext;

namespace DAL.BasicData.Migrations
{
    [DbContext(typeof(BasicDataContext))]
    [Migration("202005111021179_AddOrganizationCategory")]
    public partial class AddOrganizationCategory : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The identity seed and step of "1, 1" make the first generated code 1, then 2, and so
            // on. Color and FontColor have no max length, so they become nvarchar(max).
            migrationBuilder.CreateTable(
                name: "OrganizationCategory",
                schema: "dbo",
                columns: table => new
                {
                    OrganizationCategoryCode = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    Arabic_Name = table.Column<string>(maxLength: 250, nullable: false),
                    Name = table.Column<string>(maxLength: 250, nullable: false),
                    FontSize = table.Column<int>(nullable: false),
                    priority = table.Column<int>(nullable: false),
                    Color = table.Column<string>(nullable: false),
                    FontColor = table.Column<string>(nullable: false),
                    ViewInOrgChart = table.Column<byte>(nullable: false),
                    CreatedBy = table.Column<int>(nullable: true),
                    CreationDate = table.Column<DateTime>(type: "datetime", nullable: true),
                    ModifiedBy = table.Column<int>(nullable: true),
                    ModificationDate = table.Column<DateTime>(type: "datetime", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_OrganizationCategory", x => x.OrganizationCategoryCode);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also deletes every row stored in it, so rolling back loses that
            // data.
            migrationBuilder.DropTable(
                name: "OrganizationCategory",
                schema: "dbo");
        }
    }
}
