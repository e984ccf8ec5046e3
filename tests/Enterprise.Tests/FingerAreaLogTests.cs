/*
 * Drives the finger-area attendance endpoints end to end over HTTP. Each test links an employee to
 * an area, posts punches with chosen latitudes and times, and then reads them back through the
 * day, paging, outside-area and wifi queries. Punches go through Punch and area links through
 * AreaOf, both built on the base class's Send. The few refused requests use Client directly so
 * that their status code can be asserted. Employee codes 10 and 11 are used throughout, and the
 * assertions expect the HQ area to take in the Inside latitude and leave out the Outside one.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>Punches in finger areas and the attendance-location reports, over HTTP.</summary>
    public class FingerAreaLogTests : FingerAreaTestBase
    {
        /// <summary>
        /// Inside and Outside are latitudes only. Every punch shares one longitude, so latitude
        /// alone decides whether a punch falls in the area.
        /// </summary>
        private const double Inside = 30.0445, Outside = 30.1, Longitude = 31.2358;

        public FingerAreaLogTests() : base("FingerAreaLog") { }

        /// <summary>
        /// Creates an area named HQ, with an optional wifi network name, and links it to the
        /// employee. The link is posted as a one-item array because that endpoint takes a list.
        /// Returns the area code so that tests can compare it with what punches report.
        /// </summary>
        private async Task<int> AreaOf(int employeeCode, string wifi = null)
        {
            var area = await Area("HQ", wifi: wifi);
            await Send(HttpMethod.Post, "FingerArea/SaveFingerAreaForEmployeeLst", new[] { new { fingerAreaCode = area, employeeCode } });
            return area;
        }

        /// <summary>
        /// The default route records an ordinary punch. Callers may pass another route, as the
        /// first test does for the projects endpoint, to send the same body elsewhere.
        /// </summary>
        private async Task<JsonElement> Punch(int employeeCode, double latitude, DateTime? logDate = null, string route = "FingerArea")
            => await Send(HttpMethod.Post, route, new { employeeCode, latitude, longitude = Longitude, logDate });

        /// <summary>
        /// The area is expected back on the punch, and the day query returns both of that day's
        /// punches, whichever route recorded them, but none from the next day.
        /// </summary>
        [Fact]
        public async Task A_punch_is_added_in_the_area_around_it_and_read_back_for_its_day()
        {
            var area = await AreaOf(10);
            var day = new DateTime(2026, 3, 1, 8, 0, 0);

            var punch = await Punch(10, Inside, day);
            // Adding 9 hours to the 8:00 punch gives 17:00, which is the second hour expected from
            // the day query.
            await Punch(10, Inside, day.AddHours(9), "FingerArea/FingerAreaLogProjects");
            // This punch is one day later, so the day query for the first day must leave it out.
            await Punch(10, Inside, day.AddDays(1));

            Assert.Equal(area, punch.GetProperty("fingerAreaCode").GetInt32());
            var logs = await Send(HttpMethod.Get, "FingerArea/GetFingerAreaLogInDuringDay?employeeCode=10&Date=2026-03-01");
            // The hours are compared in order, 8 then 17, so the day's list is expected in time
            // order.
            Assert.Equal(new[] { 8, 17 }, logs.EnumerateArray().Select(l => l.GetProperty("logDate").GetDateTime().Hour));
        }

        [Fact]
        public async Task A_day_with_no_log_ins_answers_an_empty_list()
        {
            // The punch falls on the day before the one queried, so the queried day must come back
            // as an empty array rather than an error.
            await Punch(10, Inside, new DateTime(2026, 3, 1, 8, 0, 0));

            Assert.Equal(0, (await Send(HttpMethod.Get, "FingerArea/GetFingerAreaLogInDuringDay?employeeCode=10&Date=2026-03-02")).GetArrayLength());
        }

        [Fact]
        public async Task Punches_are_edited_one_for_an_employee_or_as_a_list_and_deleted()
        {
            var first = (await Punch(10, Inside, new DateTime(2026, 3, 1, 8, 0, 0))).GetProperty("fingerAreaCheckPointLogCode").GetInt32();
            var second = (await Punch(11, Inside, new DateTime(2026, 3, 1, 9, 0, 0))).GetProperty("fingerAreaCheckPointLogCode").GetInt32();

            // Employee 10 edits his own punch, moving it to the Outside latitude and to 7:30. The
            // later assertion on minute 30 checks that both changes were kept.
            await Send(HttpMethod.Put, "FingerArea/PutByEmployee?EmployeeCode=10", new { fingerAreaCheckPointLogCode = first, latitude = Outside, longitude = Longitude, logDate = new DateTime(2026, 3, 1, 7, 30, 0) });
            // Employee 11 tries to edit employee 10's punch and is expected to get 400, so an edit
            // is tied to the punch's owner.
            var refused = await Client.PutAsync("/api/FingerArea/PutByEmployee?EmployeeCode=11", System.Net.Http.Json.JsonContent.Create(new { fingerAreaCheckPointLogCode = first }));
            // The list form of the edit names the employee inside each item instead of in the
            // query string.
            await Send(HttpMethod.Put, "FingerArea", new[] { new { fingerAreaCheckPointLogCode = second, employeeCode = 11, latitude = Outside, longitude = Longitude, logDate = new DateTime(2026, 3, 1, 9, 15, 0) } });
            // Deletion is done with a GET carrying the log id. Afterward employee 11 has nothing
            // left on that day.
            await Send(HttpMethod.Get, $"FingerArea/DeleteFingerAreaCheckPointLog?fingerAreaLogId={second}");

            Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
            var logs = await Send(HttpMethod.Get, "FingerArea/GetFingerAreaLogInDuringDay?employeeCode=10&Date=2026-03-01");
            Assert.Equal((30, Outside), (logs[0].GetProperty("logDate").GetDateTime().Minute, logs[0].GetProperty("latitude").GetDouble()));
            Assert.Equal(0, (await Send(HttpMethod.Get, "FingerArea/GetFingerAreaLogInDuringDay?employeeCode=11&Date=2026-03-01")).GetArrayLength());
        }

        [Fact]
        public async Task A_log_in_is_saved_in_a_project_of_the_employee_only()
        {
            var project = await AreaOf(10);

            // Employee 10 is linked to the area, so the log-in is saved and reports that area
            // back.
            var saved = await Send(HttpMethod.Post, "FingerArea/SaveFingerAreaLogInProjects", new { employeeCode = 10, fingerAreaCode = project, latitude = Inside, longitude = Longitude });
            // Employee 11 was never linked to this area, so the same call is expected to answer
            // 400.
            var refused = await Client.PostAsync("/api/FingerArea/SaveFingerAreaLogInProjects", System.Net.Http.Json.JsonContent.Create(new { employeeCode = 11, fingerAreaCode = project }));

            Assert.Equal(project, saved.GetProperty("fingerAreaCode").GetInt32());
            Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
        }

        [Fact]
        public async Task The_area_points_of_employees_are_paged()
        {
            var area = await AreaOf(10);
            // A second employee is linked to the same area so that the paging has two rows to
            // split.
            await Send(HttpMethod.Post, "FingerArea/SaveFingerAreaForEmployeeLst", new[] { new { fingerAreaCode = area, employeeCode = 11 } });

            // With page size 1, page 2 holds only the second of the two linked employees, while
            // totalCount still counts both.
            var page = await Send(HttpMethod.Post, "FingerArea/GetEmployeeFingerAreaPoint", new { fingerAreaCode = area, pagingRequest = new { pageNumber = 2, pageSize = 1 } });

            Assert.Equal(2, page.GetProperty("totalCount").GetInt32());
            Assert.Equal(("Mona", 200.0), (page.GetProperty("items")[0].GetProperty("employeeName").GetString(), page.GetProperty("items")[0].GetProperty("radius").GetDouble()));
        }

        [Fact]
        public async Task A_punch_outside_the_employees_area_is_listed_and_one_inside_is_not()
        {
            await AreaOf(10);
            // Of the three punches, the inside one is filtered out by the area, and the one on the
            // fifth is filtered out by the date range. Only the 12:00 outside punch remains.
            await Punch(10, Inside, new DateTime(2026, 3, 1, 8, 0, 0));
            await Punch(10, Outside, new DateTime(2026, 3, 1, 12, 0, 0));
            await Punch(10, Outside, new DateTime(2026, 3, 5, 12, 0, 0));

            // fromDate and toDate are the same day, so the range covers that single day.
            var page = await Send(HttpMethod.Post, "FingerArea/GetEmployeeFingerPrintOutSideArea", new { employeeCode = 10, fromDate = "2026-03-01", toDate = "2026-03-01" });

            var outside = Assert.Single(page.GetProperty("items").EnumerateArray());
            Assert.Equal((Outside, 12), (outside.GetProperty("latitude").GetDouble(), outside.GetProperty("logDate").GetDateTime().Hour));
        }

        [Fact]
        public async Task A_log_in_from_an_areas_wifi_network_is_known_and_an_unknown_one_is_not()
        {
            // The wifi name is stored on the area. The check below is made by network name alone,
            // without an employee code.
            await AreaOf(10, "HQ-WIFI");

            Assert.True((await Send(HttpMethod.Get, "FingerArea/CheckIsLogInFromWifiNetwork?wifiNetworkName=HQ-WIFI")).GetBoolean());
            Assert.False((await Send(HttpMethod.Get, "FingerArea/CheckIsLogInFromWifiNetwork?wifiNetworkName=Cafe")).GetBoolean());
        }
    }
}
