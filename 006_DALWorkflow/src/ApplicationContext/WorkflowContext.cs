using DAL.Workflow.DbConfiguration;
using DAL.Workflow.Entities;
using Microsoft.EntityFrameworkCore;

namespace DAL.Workflow.ApplicationContext
{
    public class WorkflowContext : DbContext
    {
        /// <summary>The assembly that holds the workflow migrations.</summary>
        public const string MigrationsAssembly = "Migrations.Workflow";

        public WorkflowContext(DbContextOptions<WorkflowContext> options) : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.ApplyConfiguration(new AcademicLookupConfig<AcademicAgencyNature>());
            modelBuilder.ApplyConfiguration(new AcademicLookupConfig<AcademicAuthorOrder>());
            modelBuilder.ApplyConfiguration(new AcademicLookupConfig<AcademicAgencyType>());
            modelBuilder.ApplyConfiguration(new AcademicLookupConfig<AcademicActivityType>());
            base.OnModelCreating(modelBuilder);
        }

        public DbSet<AcademicAgencyNature> AcademicAgencyNatures { get; set; }
        public DbSet<AcademicAuthorOrder> AcademicAuthorOrders { get; set; }
        public DbSet<AcademicAgencyType> AcademicAgencyTypes { get; set; }
        public DbSet<AcademicActivityType> AcademicActivityTypes { get; set; }
    }
}
