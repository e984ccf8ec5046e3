/*
 * Drives the Academic web API through an HTTP client from the ProgramScope base, built under the
 * name Academic, and checks what comes back. Four lookup controllers each go through post, edit,
 * read and delete. A put to an id that was never posted must give a 400 with a message. A post
 * with the auditing header on must leave one row in AcademicLog.db naming the seeded user and
 * menu. Two tests skip HTTP: one maps a CustomException to its result, the other lists and scripts
 * the workflow context's migrations.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using DAL.BasicData.ApplicationContext;
using DAL.Workflow.ApplicationContext;
using DALTATO.Exceptions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SharedKernel.Global.Exceptions;
using Xunit;

namespace Enterprise.Tests
{
    public class AcademicControllerTests : ProgramScope
    {
        private readonly HttpClient _client;

        public AcademicControllerTests() : base("Academic")
        {
            _client = Factory.CreateClient();
            // Every request carries user 1 and menu 5. The audit test seeds a SecurityUser with
            // code 1 and a SystemMenu with code 5 to match, and the lookup test expects createdBy
            // to be 1.
            _client.DefaultRequestHeaders.Add("UserCode", "1");
            _client.DefaultRequestHeaders.Add("MenuCode", "5");
        }

        /// <summary>
        /// Blocks on the body, parses it as JSON and returns the root; a body that is not JSON
        /// throws instead of failing an assert.
        /// </summary>
        private static JsonElement Json(HttpResponseMessage response) => JsonDocument.Parse(response.Content.ReadAsStringAsync().Result).RootElement;

        [Theory]
        [InlineData("AcademicAgencyNature")]
        [InlineData("AcademicAuthorOrder")]
        [InlineData("AcademicAgencyType")]
        [InlineData("AcademicActivityType")]
        public async Task A_lookup_is_posted_read_edited_and_deleted(string controller)
        {
            var posted = Json(await _client.PostAsJsonAsync($"/api/{controller}", new { name = "First", arabic_Name = "الأول" }));
            var code = posted.GetProperty("code").GetInt32();

            await _client.PutAsJsonAsync($"/api/{controller}/{code}", new { name = "Edited", arabic_Name = "معدل" });
            var read = Json(await _client.GetAsync($"/api/{controller}/{code}"));
            Assert.Equal("Edited", read.GetProperty("name").GetString());
            Assert.Equal(1, read.GetProperty("audit").GetProperty("createdBy").GetInt32());
            // A count of one holds only if this lookup's table had no rows before the post.
            Assert.Equal(1, Json(await _client.GetAsync($"/api/{controller}")).GetArrayLength());

            Assert.Equal(HttpStatusCode.OK, (await _client.DeleteAsync($"/api/{controller}/{code}")).StatusCode);
            Assert.Equal(0, Json(await _client.GetAsync($"/api/{controller}")).GetArrayLength());
        }

        [Fact]
        public async Task A_put_of_a_missing_id_answers_an_error_body()
        {
            var response = await _client.PutAsJsonAsync("/api/AcademicAgencyType/99", new { name = "X", arabic_Name = "X" });

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.False(string.IsNullOrEmpty(Json(response).GetProperty("message").GetString()));
        }

        [Fact]
        public async Task Auditing_on_writes_an_audit_row_with_the_callers_user_and_menu()
        {
            Get<BasicDataContext>().Database.ExecuteSqlRaw("INSERT INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, SecurityGroupCode, SecurityLevel) VALUES (1, 'admin', 'المدير', 1, 1, 1, 0, 1, 1)");
            Get<BasicDataContext>().Database.ExecuteSqlRaw("INSERT INTO SystemMenu (SystemMenuCode, Name, Arabic_Name) VALUES (5, 'Academic lookups', 'القوائم')");
            _client.DefaultRequestHeaders.Add("IsAuditingDataEnabled", "true");

            await _client.PostAsJsonAsync("/api/AcademicAuthorOrder", new { name = "First author", arabic_Name = "المؤلف الأول" });

            // ToSqliteConnectionString maps a connection string whose database is AcademicLog to
            // this file, so the log is read straight from it rather than through the API.
            using var connection = new SqliteConnection("Data Source=" + Path.Combine(AppContext.BaseDirectory, "AcademicLog.db"));
            connection.Open();
            using var command = connection.CreateCommand();
            // The four columns are joined with '|' so one comparison checks them all;
            // ExecuteScalar reads only the first row.
            command.CommandText = "SELECT TableName || '|' || Action || '|' || UserName || '|' || MenuName FROM AuditLog";
            Assert.Equal("AcademicAuthorOrder|Added|admin|Academic lookups", command.ExecuteScalar());
            command.CommandText = "SELECT KeyValues, NewValues FROM AuditLog";
            using var row = command.ExecuteReader();
            row.Read();
            // KeyValues loses its outer braces so its key pairs can be found as a substring of the
            // NewValues text.
            Assert.Contains(row.GetString(0).Trim('{', '}'), row.GetString(1));
        }

        [Fact]
        public async Task A_custom_exception_answers_400_with_its_message()
        {
            var result = Assert.IsType<ObjectResult>(await DALTATOException.GetException(new CustomException("Not allowed")));

            Assert.Equal(400, result.StatusCode);
            Assert.Equal("Not allowed", ((SharedKernel.Global.ModelResponse.ErrorResponse)result.Value).Message);
        }

        [Fact]
        public void The_workflow_migrations_are_listed_in_order_and_give_their_sql()
        {
            ConnectionManager.BranchConnectionString = null;
            using var context = new WorkflowContextFactory().CreateDbContext(null);

            // GetMigrations lists the assembly's migrations sorted by id, so the array must match
            // in both names and order.
            Assert.Equal(new[] { "20221030125402_updatefinerprint", "20241212075524_AddToFollowRequestEmployeeNavigation" }, context.Database.GetMigrations());
            // With no arguments, GenerateScript covers every migration from an empty database to
            // the last one; the asserts only look for names in its text.
            var script = context.GetService<IMigrator>().GenerateScript();
            Assert.Contains("WifiNetworkName", script);
            Assert.Contains("IX_OverTimeRequest_EmployeeCode", script);
        }
    }
}
