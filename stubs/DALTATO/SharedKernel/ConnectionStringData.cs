// Stand-in for the maker's SharedKernel.Global.ConnectionStringData: builds and checks the branch connection string.
using System;
using System.Data.Common;
using SqlServer.StandIn;

namespace SharedKernel.Global
{
    public static class ConnectionStringData
    {
        public static string BranchConnectionString { get; set; }

        /// <summary>A SQL Server connection string for the database on the server; no credentials means Windows sign-in.</summary>
        public static string GetConnectionString(string credentials, string dbServer, string dbName)
        {
            var builder = new DbConnectionStringBuilder { ["Server"] = dbServer ?? string.Empty, ["Database"] = dbName ?? string.Empty };
            if (string.IsNullOrEmpty(credentials))
                builder["Trusted_Connection"] = "True";
            return string.IsNullOrEmpty(credentials) ? builder.ConnectionString : builder.ConnectionString + ";" + credentials;
        }

        /// <summary>Opens the branch database once; throws when the connection string cannot reach it.</summary>
        public static void CheckConnectionStringValid()
        {
            if (string.IsNullOrEmpty(BranchConnectionString))
                throw new InvalidOperationException("The branch connection string is empty: set dbServer and dbName.");
            using var connection = new SqlServerStandInConnection(SqlServerStandIn.ToSqliteConnectionString(BranchConnectionString));
            connection.Open();
        }
    }
}
