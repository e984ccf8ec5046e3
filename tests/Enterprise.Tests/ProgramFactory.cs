using System;
using System.Collections.Generic;
using System.IO;
using API.Workflow;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Enterprise.Tests
{
    /// <summary>The program as it starts itself, on a database of the test's own (deleted first when asked).</summary>
    public class ProgramFactory : WebApplicationFactory<Startup>
    {
        private readonly Dictionary<string, string> _settings;

        public ProgramFactory(string dbName, bool fresh = true, Dictionary<string, string> settings = null)
        {
            _settings = settings ?? new Dictionary<string, string>();
            _settings["dbName"] = dbName;
            _settings["logDbName"] = dbName + "Log";
            SqliteConnection.ClearAllPools();
            if (fresh)
                foreach (var name in new[] { dbName, dbName + "Log" })
                    File.Delete(Path.Combine(AppContext.BaseDirectory, name + ".db"));
        }

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.ConfigureAppConfiguration((context, configuration) => configuration.AddInMemoryCollection(_settings));
        }
    }
}
