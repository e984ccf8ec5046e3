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
        private static string ScriptFolder(string name, string script)
        {
            var folder = Path.Combine(Path.GetTempPath(), "scripts-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, name), script);
            return folder + Path.DirectorySeparatorChar;
        }

        private static long Scalar(string dbName, string sql)
        {
            using var connection = new SqliteConnection("Data Source=" + Path.Combine(AppContext.BaseDirectory, dbName + ".db"));
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            return (long)command.ExecuteScalar();
        }

        private static void Start(string dbName, string folder, bool fresh)
        {
            using var factory = new ProgramFactory(dbName, fresh, new Dictionary<string, string> { ["SqlScriptFolderPath"] = folder });
            factory.CreateClient();
        }

        [Fact]
        public void A_start_applies_a_new_script_once_and_records_it()
        {
            var folder = ScriptFolder("Check-7.txt", @"IF OBJECT_ID(N'[dbo].[StartCheck]', N'U') IS NULL CREATE TABLE [dbo].[StartCheck] (Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, Name nvarchar(max));
INSERT [dbo].[StartCheck] (Name) VALUES (N'first');");

            Start("StartOnce", folder, fresh: true);
            Start("StartOnce", folder, fresh: false);

            Assert.Equal(1, Scalar("StartOnce", "SELECT COUNT(*) FROM StartCheck"));
            Assert.Equal(1, Scalar("StartOnce", "SELECT COUNT(*) FROM ConfigurationUpdates WHERE UpdateNumber = 7"));
        }

        [Fact]
        public void A_script_that_fails_whole_is_applied_batch_by_batch_and_recorded()
        {
            var folder = ScriptFolder("Batches-3.txt", "CREATE TABLE [dbo].[BatchCheck] (Id int IDENTITY(1,1) NOT NULL PRIMARY KEY, Name nvarchar(50))\nGO\nTHIS IS NOT SQL\nGO\nINSERT [dbo].[BatchCheck] (Name) VALUES (N'after the bad batch')\nGO\n");

            Start("StartBatches", folder, fresh: true);

            Assert.Equal(1, Scalar("StartBatches", "SELECT COUNT(*) FROM BatchCheck"));
            Assert.Equal(1, Scalar("StartBatches", "SELECT COUNT(*) FROM ConfigurationUpdates WHERE UpdateNumber = 3"));
        }

        [Fact]
        public async Task The_dashboard_answers()
        {
            using var factory = new ProgramFactory("StartDashboard");
            var response = await factory.CreateClient().GetAsync("/hangfire");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        }
    }
}
