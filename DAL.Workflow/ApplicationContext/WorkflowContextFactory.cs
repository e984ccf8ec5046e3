/*
 * Builds a WorkflowContext for the EF Core design-time tools, on SQL Server with the branch
 * connection string, with migrations kept in the Migrations.Workflow assembly.
 */
using DAL.BasicData.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace DAL.Workflow.ApplicationContext
{
    // this class is used by EFCore migration command to get the context configuration
    public class WorkflowContextFactory : IDesignTimeDbContextFactory<WorkflowContext>
    {
        public WorkflowContext CreateDbContext(string[] args)
        {
            var optionsBuilder = new DbContextOptionsBuilder<WorkflowContext>();
            // Without MigrationsAssembly, EF would look for migrations in the context's own
            // assembly.
            optionsBuilder.UseSqlServer(ConnectionManager.BranchConnectionString, options => options.MigrationsAssembly(WorkflowContext.MigrationsAssembly));
            return new WorkflowContext(optionsBuilder.Options);
        }
    }
}
