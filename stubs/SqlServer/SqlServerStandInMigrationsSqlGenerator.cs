// Stand-in for the SQL Server migrations SQL generator: SQLite's, reading the SQL Server column annotations
// (int identity keys become INTEGER autoincrement keys, "(max)" sizes are dropped).
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Sqlite.Migrations.Internal;

namespace SqlServer.StandIn
{
    public class SqlServerStandInMigrationsSqlGenerator : SqliteMigrationsSqlGenerator
    {
        public SqlServerStandInMigrationsSqlGenerator(MigrationsSqlGeneratorDependencies dependencies, IRelationalAnnotationProvider migrationsAnnotations)
            : base(dependencies, migrationsAnnotations) { }

        protected override void ColumnDefinition(string schema, string table, string name, ColumnOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            if (operation.ColumnType != null)
                operation.ColumnType = operation.ColumnType.Replace("(max)", "");
            // SQL Server's generator would write IDENTITY for these columns; this one makes them
            // SQLite INTEGER autoincrement columns instead.
            if (operation["SqlServer:Identity"] != null
                || operation["SqlServer:ValueGenerationStrategy"] is SqlServerValueGenerationStrategy.IdentityColumn)
            {
                operation.ColumnType = "INTEGER";
                operation.AddAnnotation("Sqlite:Autoincrement", true);
            }
            base.ColumnDefinition(schema, table, name, operation, model, builder);
        }
    }
}
