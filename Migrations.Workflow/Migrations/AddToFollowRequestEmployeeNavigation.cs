using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using DAL.Workflow.ApplicationContext;
namespace Migrations.Workflow.Migrations
{
    [DbContext(typeof(WorkflowContext))]
    [Migration("20241212075524_AddToFollowRequestEmployeeNavigation")]
    public partial class AddToFollowRequestEmployeeNavigation : Migration
    {
        /// <summary>
        /// Indexes the employee of each overtime request, the navigation its follow-up reads.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Down drops the index by this same name and schema, so the two must change together.
            migrationBuilder.CreateIndex(
                name: "IX_OverTimeRequest_EmployeeCode",
                schema: "dbo",
                table: "OverTimeRequest",
                column: "EmployeeCode");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the index goes; the table and its rows stay as they are.
            migrationBuilder.DropIndex(
                name: "IX_OverTimeRequest_EmployeeCode",
                schema: "dbo",
                table: "OverTimeRequest");
        }
    }
}
