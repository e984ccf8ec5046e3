/*
 * Drives the PositionTasks API over an HTTP client of a freshly started program. Two positions, P1
 * and P2, are seeded by SQL before each test. Add posts a task and returns the code the API
 * assigns, Json parses any response body (success or error), and Names pulls task names out in
 * order for comparison. The tests cover editing, paging and searching, listing by position, a bulk
 * save and the error body of a bad edit.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading.Tasks;
using DAL.BasicData.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Enterprise.Tests
{
    public class PositionTasksControllerTests : ProgramScope
    {
        private readonly HttpClient _client;

        /// <summary>
        /// The base has already started the program. This client sends the test's requests, and the
        /// positions are inserted directly because tasks refer to them by position code.
        /// </summary>
        public PositionTasksControllerTests() : base("PositionTasks")
        {
            _client = Factory.CreateClient();
            Get<BasicDataContext>().Database.ExecuteSqlRaw("INSERT INTO Positions (PositionCode, Name, Arabic_Name) VALUES ('P1', 'Clerk', 'كاتب'), ('P2', 'Driver', 'سائق')");
        }

        /// <summary>
        /// Blocks on the body read instead of awaiting it, so that it can be used inline on both
        /// success and error responses.
        /// </summary>
        private static JsonElement Json(HttpResponseMessage response) => JsonDocument.Parse(response.Content.ReadAsStringAsync().Result).RootElement;

        /// <summary>
        /// The English name is reused as the Arabic name. Returns positionTaskCode from the created
        /// task so that tests can address it by id.
        /// </summary>
        private async Task<int> Add(string positionCode, string name)
            => Json(await _client.PostAsJsonAsync("/api/PositionTasks", new { positionCode, name, arabic_Name = name })).GetProperty("positionTaskCode").GetInt32();

        /// <summary>
        /// Keeps the array's order, so assertions also check the order the API returns.
        /// </summary>
        private static string[] Names(JsonElement tasks) => tasks.EnumerateArray().Select(t => t.GetProperty("name").GetString()).ToArray();

        [Fact]
        public async Task A_task_is_added_read_edited_and_deleted()
        {
            var code = await Add("P1", "File letters");

            // The edit is sent to the task's id, with the full body including its position.
            await _client.PutAsJsonAsync($"/api/PositionTasks/{code}", new { positionCode = "P1", name = "File all letters", arabic_Name = "حفظ الخطابات" });
            var read = Json(await _client.GetAsync($"/api/PositionTasks/{code}"));
            Assert.Equal("File all letters", read.GetProperty("name").GetString());
            Assert.Equal(new[] { "File all letters" }, Names(Json(await _client.GetAsync("/api/PositionTasks/GetPositionTasksList"))));

            // After a successful delete, the list that held the edited task comes back empty.
            Assert.Equal(HttpStatusCode.OK, (await _client.DeleteAsync($"/api/PositionTasks/{code}")).StatusCode);
            Assert.Empty(Names(Json(await _client.GetAsync("/api/PositionTasks/GetPositionTasksList"))));
        }

        [Fact]
        public async Task Tasks_are_searched_a_page_at_a_time()
        {
            await Add("P1", "File letters");
            await Add("P1", "File invoices");
            await Add("P2", "Drive the manager");

            // Two of the three tasks contain File. With page size 1, page 2 holds only one of
            // them, and the later-added one is expected.
            var page = Json(await _client.PostAsJsonAsync("/api/PositionTasks/SearchPositionTasks", new { searchText = "File", pagingRequest = new { pageNumber = 2, pageSize = 1 } }));

            Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
            Assert.Equal(new[] { "File invoices" }, Names(page.GetProperty("items")));
        }

        [Fact]
        public async Task The_list_of_a_position_holds_only_its_tasks()
        {
            await Add("P1", "File letters");
            await Add("P2", "Drive the manager");

            // P1's task is left out, so the list is filtered by the position code in the path.
            Assert.Equal(new[] { "Drive the manager" }, Names(Json(await _client.GetAsync("/api/PositionTasks/GetAllByPosition/P2"))));
        }

        [Fact]
        public async Task Tasks_read_from_an_uploaded_file_are_saved_as_a_list()
        {
            var saved = Json(await _client.PostAsJsonAsync("/api/PositionTasks/SaveListDataFromUploadFile", new[]
            {
                new { positionCode = "P1", name = "Answer calls", arabic_Name = "الرد على المكالمات" },
                new { positionCode = "P1", name = "Book meetings", arabic_Name = "حجز الاجتماعات" }
            }));

            // The bulk save answers with the number of tasks saved, 2 here.
            Assert.Equal(2, saved.GetInt32());
            Assert.Equal(new[] { "Answer calls", "Book meetings" }, Names(Json(await _client.GetAsync("/api/PositionTasks/GetAllByPosition/P1"))));
        }

        [Fact]
        public async Task An_edit_of_a_missing_id_answers_an_error_body()
        {
            // No task has id 99 in a fresh database, so the edit answers 400.
            var response = await _client.PutAsJsonAsync("/api/PositionTasks/99", new { positionCode = "P1", name = "X", arabic_Name = "X" });

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            // The error body carries a message that names the missing id.
            Assert.Contains("99", Json(response).GetProperty("message").GetString());
        }
    }
}
