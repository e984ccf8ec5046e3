/*
 * Starts the program through ProgramFactory against a SQLite database file named per test. Each
 * start gets a temporary folder of numbered script files through the SqlScriptFolderPath setting.
 * The tests then query that database directly to see which scripts ran and which were recorded in
 * ConfigurationUpdates. Start captures standard error so a test can assert on what a start
 * reported. Tests that start more than once pass fresh: true only on the first start and reuse the
 * database name, so later starts see the state earlier ones left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Enterprise.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Each call makes a uniquely named folder under the temp path, so tests never share
        /// scripts. The returned path ends in a separator because callers append file names to it
        /// directly.
        /// </summary>
        private static string ScriptFolder(string name, string script)
        {
            var folder = Path.Combine(Path.GetTempPath(), "scripts-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, name), script);
            return folder + Path.DirectorySeparatorChar;
        }

        private static long Scalar(string dbName, string sql)
        {
            // The database file sits beside the test binaries and is named after dbName, so this
            // must match the name given to Start.
            using var connection = new SqliteConnection("Data Source=" + Path.Combine(AppContext.BaseDirectory, dbName + ".db"));
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            // SQLite returns COUNT(*) as a 64-bit integer, hence the cast to long.
            return (long)command.ExecuteScalar();
        }

        /// <summary>Starts the program once; returns what the start wrote to standard error.</summary>
        private static string Start(string dbName, string folder, bool fresh)
        {
            var error = new StringWriter();
            // Kept so the finally block can restore the real writer even if starting throws.
            var console = Console.Error;
            Console.SetError(error);
            try
            {
                using var factory = new ProgramFactory(dbName, fresh, new Dictionary<string, string> { ["SqlScriptFolderPath"] = folder });
                // Creating the client is what starts the host, and with it the script update.
                factory.CreateClient();
            }
            finally
            {
                Console.SetError(console);
            }
            return error.ToString();
        }

        [Fact]
        public void A_start_applies_a_new_script_once_and_records_it()
        {
            var folder = ScriptFolder("Check-7.txt", @"IF OBJECT_ID(N'[dbo].[StartCheck]', N'U') IS NULL CREATE TABLE [dbo].[StartCheck] (Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, Name nvarchar(max));
INSERT [dbo].[StartCheck] (Name) VALUES (N'first');");

            Start("StartOnce", folder, fresh: true);
            // The second start must not reapply script 7, so the table holds one row and the
            // update is recorded once.
            Start("StartOnce", folder, fresh: false);

            Assert.Equal(1, Scalar("StartOnce", "SELECT COUNT(*) FROM StartCheck"));
            Assert.Equal(1, Scalar("StartOnce", "SELECT COUNT(*) FROM ConfigurationUpdates WHERE UpdateNumber = 7"));
        }

        [Fact]
        public void A_script_with_a_failing_batch_is_reported_and_left_unrecorded_until_it_applies()
        {
            // GO lines split the script into three batches, and the middle one is invalid.
            var folder = ScriptFolder("Batches-3.txt", "CREATE TABLE [dbo].[BatchCheck] (Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, Name nvarchar(50))\nGO\nTHIS IS NOT SQL\nGO\nINSERT [dbo].[BatchCheck] (Name) VALUES (N'after the bad batch')\nGO\n");

            Assert.Contains("Batches-3.txt", Start("StartBatches", folder, fresh: true));
            // One row means the insert after the bad batch still ran, yet the script stays
            // unrecorded.
            Assert.Equal(1, Scalar("StartBatches", "SELECT COUNT(*) FROM BatchCheck"));
            Assert.Equal(0, Scalar("StartBatches", "SELECT COUNT(*) FROM ConfigurationUpdates WHERE UpdateNumber = 3"));

            File.WriteAllText(folder + "Batches-3.txt", "UPDATE [dbo].[BatchCheck] SET Name = N'mended'");
            // Empty error output shows that the rewritten script applied cleanly.
            Assert.Equal(string.Empty, Start("StartBatches", folder, fresh: false));
            Assert.Equal(1, Scalar("StartBatches", "SELECT COUNT(*) FROM ConfigurationUpdates WHERE UpdateNumber = 3"));

            // A folder that does not exist is reported on standard error.
            Assert.Contains("SQL script update stopped", Start("StartBatches", folder + "missing" + Path.DirectorySeparatorChar, fresh: false));
        }

        [Fact]
        public async Task The_dashboard_answers_requests_from_this_machine_only()
        {
            using var factory = new ProgramFactory("StartDashboard");
            // The request is built directly on the in-memory server, so the caller's remote
            // address can be set.
            async Task<int> Status(IPAddress from) =>
                (await factory.Server.SendAsync(c => { c.Request.Path = "/hangfire"; c.Connection.RemoteIpAddress = from; })).Response.StatusCode;

            Assert.Equal((int)HttpStatusCode.OK, await Status(IPAddress.Loopback));
            // This address comes from the range reserved for documentation and stands for any
            // caller that is not local.
            Assert.Equal((int)HttpStatusCode.Unauthorized, await Status(IPAddress.Parse("192.0.2.10")));
        }
    }
}
