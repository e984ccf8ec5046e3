// Stand-in for a SQL Server connection: a SQLite connection whose commands rewrite the T-SQL idioms
// the project's SQL uses into SQLite, so raw DbCommands are covered as well as EF's own.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer.StandIn
{
    public class SqlServerStandInConnection : SqliteConnection
    {
        public SqlServerStandInConnection(string connectionString) : base(connectionString) { }

        public override SqliteCommand CreateCommand() => new SqlServerStandInCommand { Connection = this, Transaction = Transaction };

        protected override DbCommand CreateDbCommand() => CreateCommand();

        /// <summary>
        /// SqlConnection runs nothing of its own on open; this connection sets SQLite's
        /// legacy_alter_table each time the interceptor sees it open.
        /// </summary>
        internal static void SetPragmas(DbConnection connection)
        {
            using var command = connection.CreateCommand();
            command.CommandText = "PRAGMA legacy_alter_table = ON;";
            command.ExecuteNonQuery();
        }
    }

    public class SqlServerStandInCommand : SqliteCommand
    {
        public override string CommandText
        {
            get => base.CommandText;
            // Unlike SqlCommand, which keeps its text as set, this command stores the TSqlRewriter
            // output, so reading CommandText back gives the rewritten SQL.
            set => base.CommandText = TSqlRewriter.Rewrite(value);
        }
    }

    /// <summary>Rewrites the T-SQL idioms of the project's SQL into SQLite.</summary>
    public static class TSqlRewriter
    {
        /// <summary>SQLite text of the stored procedures, by name; parameters keep their names.</summary>
        public static readonly Dictionary<string, string> Procedures = LoadProcedures();

        private static Dictionary<string, string> LoadProcedures()
        {
            var procedures = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);
            var assembly = typeof(TSqlRewriter).Assembly;
            foreach (var resource in assembly.GetManifestResourceNames().Where(n => n.StartsWith("Procedures.")))
            {
                using var reader = new StreamReader(assembly.GetManifestResourceStream(resource));
                procedures[resource.Substring("Procedures.".Length)] = reader.ReadToEnd();
            }
            return procedures;
        }

        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            // A procedure whose SQLite text is shipped here stands already: its T-SQL CREATE is a no-op.
            sql = Regex.Replace(sql, @"\A\s*CREATE\s+PROC(EDURE)?\s+(\[?dbo\]?\.)?\[?(?<name>\w+)\]?.*\z",
                m => Procedures.ContainsKey(m.Groups["name"].Value) ? "SELECT 1" : m.Value, Options);
            sql = Regex.Replace(sql, @"IF\s+NOT\s+EXISTS\s*\(\s*SELECT\s+\*\s+FROM\s+sys\.views\s+WHERE.*?\)\s*\)\s*EXEC\s+(dbo\.)?sp_executesql\s+(@statement\s*=\s*)?N'(?<body>(?:[^']|'')*)'",
                m => Regex.Replace(m.Groups["body"].Value.Replace("''", "'"), @"^\s*CREATE\s+VIEW\s+", "CREATE VIEW IF NOT EXISTS ", Options), Options);
            sql = Regex.Replace(sql, @"IF\s+OBJECT_ID\s*\(\s*N?'[^']*'\s*,\s*N?'U'\s*\)\s+IS\s+NULL\s+CREATE\s+TABLE\s+", "CREATE TABLE IF NOT EXISTS ", Options);
            sql = Regex.Replace(sql, @"\bexec(ute)?\s+(\[?dbo\]?\.)?\[?(?<name>\w+)\]?(?<args>(\s+@\w+\s*(,\s*@\w+\s*)*)?)\s*;?\s*$",
                m => Procedures.TryGetValue(m.Groups["name"].Value, out var body) ? body : m.Value, Options);
            sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?", "INTEGER PRIMARY KEY AUTOINCREMENT", Options);
            sql = Regex.Replace(sql, @"\b(n?varchar|varbinary)\s*\(\s*max\s*\)", "$1", Options);
            sql = Regex.Replace(sql, @"\bGETDATE\s*\(\s*\)", "datetime('now', 'localtime')", Options);
            sql = Regex.Replace(sql, @"\bINSERT\s+(?!INTO\b)", "INSERT INTO ", Options);
            sql = Regex.Replace(sql, @"(\[dbo\]|\bdbo)\.", "", Options);
            sql = Regex.Replace(sql, @"(?<![\w'])N'", "'", Options);
            return sql;
        }
    }
}
