// Stand-in for Microsoft.EntityFrameworkCore.SqlServer: UseSqlServer hands the work to SQLite
// (Microsoft.EntityFrameworkCore.Sqlite). The connection string's database name picks the SQLite file.
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SqlServer.StandIn;

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerDbContextOptionsExtensions
    {
        /// <summary>
        /// Unlike Microsoft.EntityFrameworkCore.SqlServer, which talks to SQL Server, this sets up
        /// the SQLite provider on the file named by the connection string's database, and the
        /// options callback gets a SQLite options builder instead of
        /// SqlServerDbContextOptionsBuilder.
        /// </summary>
        public static DbContextOptionsBuilder UseSqlServer(this DbContextOptionsBuilder optionsBuilder, string connectionString,
            Action<SqliteDbContextOptionsBuilder> sqlServerOptionsAction = null)
        {
            // A null connection string is accepted, as by the real provider: the connection can come later.
            optionsBuilder.UseSqlite(connectionString == null ? null : SqlServerStandIn.ToSqliteConnectionString(connectionString), sqlServerOptionsAction);
            var interceptors = optionsBuilder.Options.FindExtension<CoreOptionsExtension>()?.Interceptors;
            if (interceptors == null || !interceptors.Contains(SqlServerStandInInterceptor.Instance))
                optionsBuilder.AddInterceptors(SqlServerStandInInterceptor.Instance);
            optionsBuilder.ReplaceService<IMigrationsSqlGenerator, SqlServerStandInMigrationsSqlGenerator>();
            // The real UseSqlServer leaves the pending-model-changes warning at its default; this
            // one ignores it.
            optionsBuilder.ConfigureWarnings(w => w.Ignore(RelationalEventId.PendingModelChangesWarning));
            return optionsBuilder;
        }

        public static DbContextOptionsBuilder<TContext> UseSqlServer<TContext>(this DbContextOptionsBuilder<TContext> optionsBuilder, string connectionString,
            Action<SqliteDbContextOptionsBuilder> sqlServerOptionsAction = null) where TContext : DbContext
            => (DbContextOptionsBuilder<TContext>)((DbContextOptionsBuilder)optionsBuilder).UseSqlServer(connectionString, sqlServerOptionsAction);
    }
}

namespace SqlServer.StandIn
{
    public static class SqlServerStandIn
    {
        /// <summary>Maps a SQL Server connection string to the SQLite file named by its database.</summary>
        public static string ToSqliteConnectionString(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? string.Empty };
            var database = builder.TryGetValue("Database", out var db) ? db?.ToString()
                : builder.TryGetValue("Initial Catalog", out var catalog) ? catalog?.ToString() : null;
            if (string.IsNullOrWhiteSpace(database))
                throw new ArgumentException("The connection string names no database.", nameof(connectionString));
            return "Data Source=" + Path.Combine(AppContext.BaseDirectory, database + ".db");
        }
    }

    /// <summary>Hands EF the rewriting connection and sets the pragma when a connection opens.</summary>
    public class SqlServerStandInInterceptor : DbConnectionInterceptor
    {
        public static readonly SqlServerStandInInterceptor Instance = new SqlServerStandInInterceptor();

        public override InterceptionResult<DbConnection> ConnectionCreating(ConnectionCreatingEventData eventData, InterceptionResult<DbConnection> result)
            => result.HasResult ? result : InterceptionResult<DbConnection>.SuppressWithResult(new SqlServerStandInConnection(eventData.ConnectionString));

        public override void ConnectionOpened(DbConnection connection, ConnectionEndEventData eventData)
            => SqlServerStandInConnection.SetPragmas(connection);

        public override System.Threading.Tasks.Task ConnectionOpenedAsync(DbConnection connection, ConnectionEndEventData eventData, System.Threading.CancellationToken cancellationToken = default)
        {
            SqlServerStandInConnection.SetPragmas(connection);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
