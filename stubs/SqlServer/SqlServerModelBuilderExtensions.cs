// Stand-in for the SQL Server model-building API that migration snapshots call: identity columns are
// recorded as annotations only; SQLite keys generate their own values.
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Microsoft.EntityFrameworkCore.Metadata
{
    public enum SqlServerValueGenerationStrategy
    {
        None,
        SequenceHiLo,
        IdentityColumn,
        Sequence
    }
}

namespace Microsoft.EntityFrameworkCore
{
    public static class SqlServerModelBuilderExtensions
    {
        public static ModelBuilder UseIdentityColumns(this ModelBuilder modelBuilder, long seed = 1, int increment = 1) => modelBuilder;

        public static PropertyBuilder UseIdentityColumn(this PropertyBuilder propertyBuilder, long seed = 1, int increment = 1) => propertyBuilder;
    }
}
