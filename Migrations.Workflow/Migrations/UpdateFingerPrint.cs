using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Workflow.Migrations
{
    public partial class UpdateFingerPrint
    {
        /// <summary>
        /// Gives each finger area the Wi-Fi network name that its fingerprint log-ins may come from.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "WifiNetworkName",
                schema: "dbo",
                table: "FingerArea",
                type: "nvarchar(250)",
                maxLength: 250,
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "WifiNetworkName",
                schema: "dbo",
                table: "FingerArea");
        }
    }
}
