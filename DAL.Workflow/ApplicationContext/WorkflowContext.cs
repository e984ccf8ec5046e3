/*
 * Defines the Entity Framework Core context for the workflow database. OnModelCreating applies one
 * configuration class per entity, so table names, keys, column types and relations are set in
 * those classes, not here. The DbSet properties then expose the tables to repositories. The
 * context gets its provider and connection from the options it is given, such as those the
 * design-time factory builds for SQL Server and the migrations assembly.
 */
using DAL.Workflow.DbConfiguration;
using DAL.Workflow.Entities;
using DAL.Workflow.Entities.AdministrativeRequests;
using Microsoft.EntityFrameworkCore;

namespace DAL.Workflow.ApplicationContext
{
    public class WorkflowContext : DbContext
    {
        /// <summary>The assembly that holds the workflow migrations.</summary>
        public const string MigrationsAssembly = "Migrations.Workflow";

        /// <summary>
        /// Reads no connection settings itself; everything comes from the options passed in.
        /// </summary>
        public WorkflowContext(DbContextOptions<WorkflowContext> options) : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // The four academic lookups share one generic configuration, which names each table
            // after its type, so AcademicAgencyNature maps to dbo.AcademicAgencyNature.
            modelBuilder.ApplyConfiguration(new AcademicLookupConfig<AcademicAgencyNature>());
            modelBuilder.ApplyConfiguration(new AcademicLookupConfig<AcademicAuthorOrder>());
            modelBuilder.ApplyConfiguration(new AcademicLookupConfig<AcademicAgencyType>());
            modelBuilder.ApplyConfiguration(new AcademicLookupConfig<AcademicActivityType>());
            modelBuilder.ApplyConfiguration(new FingerAreaConfig());
            modelBuilder.ApplyConfiguration(new FingerAreaEmployeeConfig());
            modelBuilder.ApplyConfiguration(new FingerAreaRegionConfig());
            modelBuilder.ApplyConfiguration(new FingerAreaUnitConfig());
            modelBuilder.ApplyConfiguration(new FingerAreaCheckPointLogConfig());
            modelBuilder.ApplyConfiguration(new PositionTaskConfig());
            modelBuilder.ApplyConfiguration(new WfTrackConfig());
            // WfTrackDetail is configured but has no DbSet, so its rows are reached through
            // WfTrack.WfTrackDetails.
            modelBuilder.ApplyConfiguration(new WfTrackDetailConfig());
            modelBuilder.ApplyConfiguration(new WfUserTypeConfig());
            modelBuilder.ApplyConfiguration(new EmployeeDelegationConfig());
            modelBuilder.ApplyConfiguration(new DisclaimerRequestSignatureConfig());
            modelBuilder.ApplyConfiguration(new OverTimeRequestConfig());
            base.OnModelCreating(modelBuilder);
        }

        /// <summary>
        /// Each set maps to the table named in its configuration class, not to the property name.
        /// </summary>
        public DbSet<AcademicAgencyNature> AcademicAgencyNatures { get; set; }
        public DbSet<AcademicAuthorOrder> AcademicAuthorOrders { get; set; }
        public DbSet<AcademicAgencyType> AcademicAgencyTypes { get; set; }
        public DbSet<AcademicActivityType> AcademicActivityTypes { get; set; }
        public DbSet<FingerArea> FingerAreas { get; set; }
        public DbSet<FingerAreaEmployee> FingerAreaEmployees { get; set; }
        public DbSet<FingerAreaRegion> FingerAreaRegions { get; set; }
        public DbSet<FingerAreaUnit> FingerAreaUnits { get; set; }
        public DbSet<FingerAreaCheckPointLog> FingerAreaCheckPointLogs { get; set; }
        public DbSet<PositionTask> PositionTasks { get; set; }
        public DbSet<WfTrack> WfTracks { get; set; }
        public DbSet<WfUserType> WfUserTypes { get; set; }
        public DbSet<EmployeeDelegation> EmployeeDelegations { get; set; }
        public DbSet<DisclaimerRequestSignature> DisclaimerRequestSignatures { get; set; }
        public DbSet<OverTimeRequest> OverTimeRequests { get; set; }
    }
}
