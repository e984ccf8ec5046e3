using SharedKernel.Global;
using System;

namespace DAL.BasicData.ApplicationContext
{

    public class ConnectionManager
    {
        public static string dbServer;

        public static string dbName;
        public static string logDbName;
        public static string BranchConnectionString { get; set; }

        public static string BranchLogConnectionString { get; set; }

        // Use this for set branch Connection string
        public static void SetAppConnectionString()
        {
            // When either the server or the database name is missing, the branch string becomes
            // empty rather than a partial connection string.
            BranchConnectionString = string.IsNullOrEmpty(dbServer) || string.IsNullOrEmpty(dbName) ? String.Empty : ConnectionStringData.GetConnectionString(null, dbServer,dbName);

            // The log connection string is built even when dbServer or logDbName is empty.
            BranchLogConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, logDbName);

            // This line is used to varify that the Branch Connection string is valid or not.
            ConnectionStringData.BranchConnectionString = BranchConnectionString;
            // Validates the branch string just assigned, so the shared copy must be set before
            // this call.
            ConnectionStringData.CheckConnectionStringValid();

        }

    }
}
