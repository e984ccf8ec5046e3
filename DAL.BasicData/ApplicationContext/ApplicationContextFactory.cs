using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace DAL.BasicData.ApplicationContext
{
    // this class is used by EFCore migration command to get the context configuration
    public class ApplicationContextFactory : IDesignTimeDbContextFactory<BasicDataContext>
    {

        /// <summary>
        /// Builds the context for design-time tooling from the current branch connection string;
        /// args are not used.
        /// </summary>
        public BasicDataContext CreateDbContext(string[] args)
        {
            var appSetting = new AppConfiguration();

            var optionsBuilder = new DbContextOptionsBuilder<BasicDataContext>();

            var connection = appSetting.sqlConnectionString;
            optionsBuilder.UseSqlServer(connection);

            return new BasicDataContext(optionsBuilder.Options);
        }
    }
}
