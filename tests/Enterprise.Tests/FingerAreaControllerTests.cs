/*
 * Exercises the finger-area HTTP endpoints through a client made by Factory.CreateClient.
 * FingerAreaTestBase sets the UserCode and CountryCode headers that every request carries, seeds
 * three employees, and offers two helpers: Send prefixes /api/, sends an optional JSON body and
 * parses the reply, and Area posts an active area and returns its new code. Each case chains
 * calls, so codes returned by one request address the next. Together they cover areas, the
 * employees assigned to them, regions with a lookup by point, and units per project.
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
    /// <summary>The program with three employees (10 and 11 working, 12 not) and a caller from Egypt.</summary>
    public abstract class FingerAreaTestBase : ProgramScope
    {
        /// <summary>
        /// One client per case; header changes made in a case, such as the CountryCode swap below,
        /// apply to every later request in that case.
        /// </summary>
        protected readonly HttpClient Client;

        protected FingerAreaTestBase(string dbName) : base(dbName)
        {
            Client = Factory.CreateClient();
            // UserCode 1 is the value that the edit case later reads back as createdBy.
            Client.DefaultRequestHeaders.Add("UserCode", "1");
            Client.DefaultRequestHeaders.Add("CountryCode", "EG");
            // No employee gets an HRStatusCode here; only the country case sets one, for employee
            // 12.
            Get<BasicDataContext>().Database.ExecuteSqlRaw(
                "INSERT INTO Employees (EmployeeCode, Name, Arabic_Name, Active) VALUES (10, 'Ali', 'علي', 1), (11, 'Mona', 'منى', 1), (12, 'Left', 'غادر', 0)");
        }

        /// <summary>
        /// Reads the body synchronously with .Result and does not check the status, so an error
        /// reply is parsed like any other body.
        /// </summary>
        protected static JsonElement Json(HttpResponseMessage response) => JsonDocument.Parse(response.Content.ReadAsStringAsync().Result).RootElement;

        protected async Task<JsonElement> Send(HttpMethod method, string url, object body = null)
        {
            // A null body sends no content, which the GET and DELETE calls need.
            var response = await Client.SendAsync(new HttpRequestMessage(method, "/api/" + url) { Content = body == null ? null : JsonContent.Create(body) });
            return Json(response);
        }

        /// <summary>An active area of 200 metres around the point.</summary>
        protected async Task<int> Area(string name, double latitude = 30.0444, double longitude = 31.2357, string wifi = null)
        {
            // The name doubles as the Arabic name, and the default point is the centre that the
            // region case measures against.
            var area = await Send(HttpMethod.Post, "FingerArea/AddFingerArea", new { name, arabic_Name = name, latitude, longitude, radius = 200, isActive = true, wifiNetworkName = wifi });
            return area.GetProperty("fingerAreaCode").GetInt32();
        }
    }

    /// <summary>Finger areas, their employees, regions and units, over HTTP.</summary>
    public class FingerAreaControllerTests : FingerAreaTestBase
    {
        public FingerAreaControllerTests() : base("FingerArea") { }

        [Fact]
        public async Task Areas_are_added_one_or_many_read_edited_and_deleted()
        {
            var first = await Area("HQ");
            var list = await Send(HttpMethod.Post, "FingerArea/AddFingerAreaList", new[] { new { name = "Port", arabic_Name = "الميناء", isActive = false }, new { name = "Farm", arabic_Name = "المزرعة", isActive = true } });
            // Serial numbers carry on after the one area already saved: 1 is taken, so the list
            // gets 2 and 3, and the last serial number reads 3.
            Assert.Equal(new[] { 2, 3 }, list.EnumerateArray().Select(a => a.GetProperty("serialNo").GetInt32()));
            Assert.Equal(3, (await Send(HttpMethod.Get, "FingerArea/GetLastSerialNo")).GetInt32());

            await Send(HttpMethod.Put, "FingerArea/EditFingerArea", new { fingerAreaCode = first, serialNo = 1, name = "Head office", arabic_Name = "المقر", radius = 50, isActive = true });
            var edited = await Send(HttpMethod.Get, $"FingerArea/GetById/{first}");
            // The edit body carries no createdBy, yet the read answers 1, the UserCode header
            // value.
            Assert.Equal(("Head office", 1), (edited.GetProperty("name").GetString(), edited.GetProperty("createdBy").GetInt32()));

            Assert.Equal(1, (await Send(HttpMethod.Delete, $"FingerArea/DeleteFingerArea/{first}")).GetInt32());
            // With HQ deleted and Port inactive, only Farm is left. The coded lookup joins serial
            // number and name as 3 - Farm; the list lookup gives only the name.
            Assert.Equal(new[] { "3 - Farm" }, (await Send(HttpMethod.Get, "FingerArea/GetAllActiveAreaWithCode")).EnumerateArray().Select(a => a.GetProperty("lookupName").GetString()));
            Assert.Equal(new[] { "Farm" }, (await Send(HttpMethod.Get, "FingerArea/GetAllActiveAreaForLists")).EnumerateArray().Select(a => a.GetProperty("lookupName").GetString()));
        }

        [Fact]
        public async Task A_search_filter_narrows_the_areas_a_page_at_a_time()
        {
            await Area("North gate");
            await Area("North yard");
            await Area("South gate");

            // Two of the three names contain North. Page 2 of size 1 skips one and returns North
            // yard, while totalCount counts both matches.
            var page = await Send(HttpMethod.Post, "FingerArea/GetAll", new { searchText = "North", pagingRequest = new { pageNumber = 2, pageSize = 1 } });

            Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
            Assert.Equal("North yard", page.GetProperty("items")[0].GetProperty("name").GetString());
        }

        [Fact]
        public async Task A_delete_of_a_missing_id_answers_an_error_body()
        {
            // Calls the client directly so the status can be checked; area 99 does not exist, and
            // the error message quotes the id.
            var response = await Client.DeleteAsync("/api/FingerArea/DeleteFingerArea/99");

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Contains("99", Json(response).GetProperty("message").GetString());
        }

        [Fact]
        public async Task Employees_are_found_for_an_area_saved_and_edited_in_it()
        {
            var area = await Area("HQ");

            // Under the EG header, only employees 10 and 11, whose Active flag is 1, are offered
            // for a new area.
            var found = await Send(HttpMethod.Post, "FingerArea/GetEmployeesFilteres", new { fingerAreaCode = area });
            Assert.Equal(new[] { 10, 11 }, found.EnumerateArray().Select(e => e.GetProperty("employeeCode").GetInt32()));

            await Send(HttpMethod.Post, "FingerArea/SaveFingerAreaForEmployeeLst", new[] { new { fingerAreaCode = area, employeeCode = 10 } });
            // Once 10 is saved in the area, it is no longer offered.
            Assert.Equal(new[] { 11 }, (await Send(HttpMethod.Post, "FingerArea/GetEmployeesFilteres", new { fingerAreaCode = area })).EnumerateArray().Select(e => e.GetProperty("employeeCode").GetInt32()));

            // The edit sets the area's employees to 11 and 12, and 10 is no longer listed. The ids
            // are sorted before comparing, so their returned order is not checked.
            await Send(HttpMethod.Put, "FingerArea/EditFingerAreaForEmployeeLst", new[] { new { fingerAreaCode = area, employeeCodes = new[] { 11, 12 } } });
            Assert.Equal(new[] { 11, 12 }, (await Send(HttpMethod.Get, $"FingerArea/GetEmployeesIdZInAreaByFingerAreaId/{area}")).EnumerateArray().Select(e => e.GetInt32()).OrderBy(c => c));
            // Searching by the seeded name of employee 11 for edit returns exactly one row, whose
            // employeeNameAr is that employee's Arabic name.
            var forEdit = await Send(HttpMethod.Post, "FingerArea/GetEmployeesFilteresForEdit", new { fingerAreaCode = area, searchText = "Mona" });
            Assert.Equal("منى", Assert.Single(forEdit.EnumerateArray()).GetProperty("employeeNameAr").GetString());
        }

        [Fact]
        public async Task The_employee_search_follows_the_callers_country_rule()
        {
            Get<BasicDataContext>().Database.ExecuteSqlRaw("INSERT INTO HRStatus (HRStatusCode, Name, HRActive) VALUES (1, 'Working', 1)");
            Get<BasicDataContext>().Database.ExecuteSqlRaw("UPDATE Employees SET HRStatusCode = 1 WHERE EmployeeCode = 12");
            // The old value is removed before the new one is added, so only one CountryCode value
            // is sent.
            Client.DefaultRequestHeaders.Remove("CountryCode");
            Client.DefaultRequestHeaders.Add("CountryCode", "SA");

            var found = await Send(HttpMethod.Post, "FingerArea/GetEmployeesFilteres", new { fingerAreaCode = await Area("HQ") });

            // Under SA, only employee 12 is found: the one employee with an HRActive status,
            // although its Active flag is 0 while 10 and 11 have Active 1.
            Assert.Equal(12, Assert.Single(found.EnumerateArray()).GetProperty("employeeCode").GetInt32());
        }

        [Fact]
        public async Task An_area_added_twice_to_one_employee_is_refused()
        {
            var area = await Area("HQ");
            await Send(HttpMethod.Post, "FingerArea/SaveFingerAreaForEmployeeLst", new[] { new { fingerAreaCode = area, employeeCode = 10 } });

            // The repeated save goes through PostAsJsonAsync so the status can be seen. It is
            // refused with 400, and the area still holds 10 only once.
            var response = await Client.PostAsJsonAsync("/api/FingerArea/SaveFingerAreaForEmployeeLst", new[] { new { fingerAreaCode = area, employeeCode = 10 } });

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Equal(new[] { 10 }, (await Send(HttpMethod.Get, $"FingerArea/GetEmployeesIdZInAreaByFingerAreaId/{area}")).EnumerateArray().Select(e => e.GetInt32()));
        }

        [Fact]
        public async Task Regions_are_searched_read_added_edited_and_deleted_and_name_the_area_around_a_point()
        {
            // Regions use the resource routes: POST adds, PUT edits, GET and DELETE take the code
            // in the path.
            var region = (await Send(HttpMethod.Post, "FingerAreaRegion", new { name = "Cairo", arabic_Name = "القاهرة" })).GetProperty("fingerAreaRegionCode").GetInt32();
            await Send(HttpMethod.Post, "FingerAreaRegion", new { name = "Alexandria", arabic_Name = "الإسكندرية" });
            await Send(HttpMethod.Put, "FingerAreaRegion", new { fingerAreaRegionCode = region, name = "Greater Cairo", arabic_Name = "القاهرة الكبرى" });
            Assert.Equal("Greater Cairo", (await Send(HttpMethod.Get, $"FingerAreaRegion/{region}")).GetProperty("name").GetString());
            // Only the edited Greater Cairo contains Cairo, so the search counts one.
            Assert.Equal(1, (await Send(HttpMethod.Post, "FingerAreaRegion/GetAllSearch", new { searchText = "Cairo" })).GetProperty("totalCount").GetInt32());

            var area = (await Send(HttpMethod.Post, "FingerArea/AddFingerArea", new { name = "HQ", arabic_Name = "المقر", latitude = 30.0444, longitude = 31.2357, radius = 200, isActive = true, fingerAreaRegionCode = region })).GetProperty("fingerAreaCode").GetInt32();
            // The point is about 0.0006 degrees of latitude and 0.0003 of longitude from the
            // area's centre, roughly 70 metres, inside the 200 metre radius. The reply names both
            // the area and its region.
            var inside = await Send(HttpMethod.Post, "FingerArea/GetFingerAreaRegion", new { latitude = 30.0450, longitude = 31.2360 });
            Assert.Equal((area, "Greater Cairo"), (inside.GetProperty("fingerAreaCode").GetInt32(), inside.GetProperty("fingerAreaRegionName").GetString()));
            // Latitude 31.0 is a full degree north, far outside every radius, so no area is found
            // and fingerAreaCode is null.
            Assert.Equal(JsonValueKind.Null, (await Send(HttpMethod.Post, "FingerArea/GetFingerAreaRegion", new { latitude = 31.0, longitude = 31.2360 })).GetProperty("fingerAreaCode").ValueKind);

            // The area is edited with a body that has no fingerAreaRegionCode before the region is
            // deleted; the delete then answers 1.
            await Send(HttpMethod.Put, "FingerArea/EditFingerArea", new { fingerAreaCode = area, serialNo = 1, name = "HQ", arabic_Name = "المقر", isActive = true });
            Assert.Equal(1, (await Send(HttpMethod.Delete, $"FingerAreaRegion/{region}")).GetInt32());
        }

        [Fact]
        public async Task Units_of_a_project_are_added_edited_deleted_and_listed()
        {
            var project = await Area("Site");
            var other = await Area("Other");
            var unit = (await Send(HttpMethod.Post, "FingerAreaUnit", new { fingerAreaCode = project, name = "Tower A", arabic_Name = "برج أ" })).GetProperty("fingerAreaUnitCode").GetInt32();
            var spare = (await Send(HttpMethod.Post, "FingerAreaUnit", new { fingerAreaCode = project, name = "Tower B", arabic_Name = "برج ب" })).GetProperty("fingerAreaUnitCode").GetInt32();
            // A unit under a different area, which the project's lists below must leave out.
            await Send(HttpMethod.Post, "FingerAreaUnit", new { fingerAreaCode = other, name = "Shed", arabic_Name = "مخزن" });

            await Send(HttpMethod.Put, "FingerAreaUnit", new { fingerAreaUnitCode = unit, fingerAreaCode = project, name = "Tower A1", arabic_Name = "برج أ1" });
            await Send(HttpMethod.Delete, $"FingerAreaUnit/{spare}");

            // After the edit and the delete, the project keeps only its renamed unit.
            Assert.Equal("Tower A1", Assert.Single((await Send(HttpMethod.Get, $"FingerAreaUnit/GetAllByProjectCode/{project}")).EnumerateArray()).GetProperty("name").GetString());
            // The same unit is found through the query-string endpoint for project units.
            Assert.Equal(unit, Assert.Single((await Send(HttpMethod.Get, $"FingerArea/GetProjectsUnits?fingerAreaProjectsCode={project}")).EnumerateArray()).GetProperty("fingerAreaUnitCode").GetInt32());
        }
    }
}
