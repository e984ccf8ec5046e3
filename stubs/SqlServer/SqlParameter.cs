// Stand-in for Microsoft.Data.SqlClient.SqlParameter: a SQLite parameter under the SQL Server client's name.
using Microsoft.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    public class SqlParameter : SqliteParameter
    {
        public SqlParameter(string parameterName, object value) : base(parameterName, value) { }
    }
}
