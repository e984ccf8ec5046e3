/*
 * Hosts the real program in memory for tests, pointing it at SQLite database files named by each
 * test class. The settings passed in are extended with dbName and a matching log database name and
 * handed to the program as configuration. When fresh is set, both files are deleted before startup
 * so every run begins empty. ProgramScope builds one such program per test instance, starts it and
 * opens a service scope, so services resolve as they would inside one request. Test
 * parallelization is turned off for the assembly because these programs delete and reuse files in
 * one shared folder.
 */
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
        /// <summary>
        /// Configuration handed to the program. It is the caller's dictionary when one is given, so
        /// that dictionary also gains the two database keys.
        /// </summary>
        private readonly Dictionary<string, string> _settings;

        public ProgramFactory(string dbName, bool fresh = true, Dictionary<string, string> settings = null)
        {
            _settings = settings ?? new Dictionary<string, string>();
            _settings["dbName"] = dbName;
            // A name of PositionTasks gives PositionTasks.db and PositionTasksLog.db in the test
            // output folder.
            _settings["logDbName"] = dbName + "Log";
            // Pooled connections can keep a database file open. Clearing the pools first lets the
            // files be deleted.
            SqliteConnection.ClearAllPools();
            if (fresh)
                foreach (var name in new[] { dbName, dbName + "Log" })
                    File.Delete(Path.Combine(AppContext.BaseDirectory, name + ".db"));
        }

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            // The settings become a configuration source of the started program, which is how
            // dbName and logDbName reach it.
            builder.ConfigureAppConfiguration((context, configuration) => configuration.AddInMemoryCollection(_settings));
        }
    }
}

namespace Enterprise.Tests
{
    /// <summary>A fresh program for each test, and a service scope of it, as a request would have.</summary>
    public abstract class ProgramScope : System.IDisposable
    {
        /// <summary>
        /// A new factory, and so a new program and database, is made for each test instance.
        /// </summary>
        protected readonly ProgramFactory Factory;
        protected readonly Microsoft.Extensions.DependencyInjection.IServiceScope Scope;

        protected ProgramScope(string dbName)
        {
            Factory = new ProgramFactory(dbName);
            // Creating a client makes the factory build and start the program before the scope is
            // taken from its services. The client itself is not kept.
            Factory.CreateClient();
            Scope = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.CreateScope(Factory.Services);
        }

        /// <summary>
        /// Throws if T is not registered. Services resolve from the test's single scope, so scoped
        /// ones are shared for the whole test.
        /// </summary>
        protected T Get<T>() => Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<T>(Scope.ServiceProvider);

        public void Dispose()
        {
            // The scope is disposed first, since its services belong to the factory's provider,
            // which is disposed next.
            Scope.Dispose();
            Factory.Dispose();
        }
    }
}
