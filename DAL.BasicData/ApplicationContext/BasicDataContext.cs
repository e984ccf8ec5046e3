/*
 * EF Core context over SQL Server for the basic-data tables and the org-level views, with its
 * connection string taken from ConnectionManager.BranchConnectionString. Callers can build it with
 * the static ops.DbOptions or any other options; OnConfiguring then reapplies the current branch
 * connection string and swaps in a custom migrations id generator. OnModelCreating applies one
 * configuration class per table entity, calls the base, and only then maps the org-level entities
 * to dbo views. Two raw-SQL helpers work beside the model: GetDynamicResult streams rows as
 * dynamic objects and GetSqlQueryScalar returns a single value.
 */
using DAL.BasicData.DbConfiguration;
using DAL.BasicData.Entities;
using DAL.BasicData.Migrations;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Microsoft.EntityFrameworkCore.Migrations;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;

namespace DAL.BasicData.ApplicationContext
{
    public class BasicDataContext : DbContext
    {
        /// <summary>
        /// Built once, when the type's static fields are initialized, so DbOptions keep whatever
        /// connection string existed at that moment; a later call to SetAppConnectionString does
        /// not refresh them.
        /// </summary>
        public static OptionsBuild ops = new OptionsBuild();

        public class OptionsBuild
        {

            public OptionsBuild()
            {
                Setting = new AppConfiguration();
                OpsBuilder = new DbContextOptionsBuilder<BasicDataContext>();
                OpsBuilder.UseSqlServer(Setting.sqlConnectionString);
                DbOptions = OpsBuilder.Options;
            }

            public DbContextOptionsBuilder<BasicDataContext> OpsBuilder { get; set; }
            public DbContextOptions<BasicDataContext> DbOptions { get; set; }

            private AppConfiguration Setting { get; set; }
        }

        public BasicDataContext(DbContextOptions<BasicDataContext> options) : base(options)
        {
        }

        /// <summary>
        /// Runs for every new context, so the branch connection string current at that moment
        /// overrides any connection string inside the options passed to the constructor.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            base.OnConfiguring(optionsBuilder);
            optionsBuilder.UseSqlServer(ConnectionManager.BranchConnectionString);
            optionsBuilder.ReplaceService<IMigrationsIdGenerator, BasicDataMigrationsIdGenerator>();
        }

        #region Model configuration
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            /*
             * 
             * This is the conventional definition of an entity configuration class
             */
            modelBuilder.ApplyConfiguration(new CountryConfig());
            modelBuilder.ApplyConfiguration(new ConditionCategoryConfig());
            modelBuilder.ApplyConfiguration(new ConditionConfig());
            modelBuilder.ApplyConfiguration(new CityConfig());
            modelBuilder.ApplyConfiguration(new JobCategoryConfig());
            modelBuilder.ApplyConfiguration(new PositionConfig());
            modelBuilder.ApplyConfiguration(new PositionConditionConfig());
            modelBuilder.ApplyConfiguration(new OrganizationGroupConfig());
            modelBuilder.ApplyConfiguration(new OrganizationCategoryConfig());
            modelBuilder.ApplyConfiguration(new OrganizationStructureConfig());
            modelBuilder.ApplyConfiguration(new OrganizationStructureAndGroupsConfig());
            modelBuilder.ApplyConfiguration(new OrgStructureUserPrivilegeConfig());
            modelBuilder.ApplyConfiguration(new EmployeeConfig());
            modelBuilder.ApplyConfiguration(new OrgStructureUserEmployeeConfig());
            modelBuilder.ApplyConfiguration(new SecurityUserConfig());
            modelBuilder.ApplyConfiguration(new ReligionConfig());

            base.OnModelCreating(modelBuilder);

            // below View config used by EFCore for Dynamic Updation  // View config must be placed after the base.OnModelCreating(modelBuilder); method. otherwise it will create whole multiple table issue.
            modelBuilder.Entity<Division>().ToView("DivisionsView", schema: "dbo");
            // Like Division above, each of these entities is mapped to an existing dbo view
            // instead of a table, so EF Core migrations create no table for them and queries read
            // from the view.
            modelBuilder.Entity<Location>().ToView("LocationView", schema: "dbo");
            modelBuilder.Entity<Department>().ToView("DepartmentsView", schema: "dbo");
            modelBuilder.Entity<Section>().ToView("SectionsView", schema: "dbo");
            modelBuilder.Entity<Org_9>().ToView("Org_9View", schema: "dbo");
            modelBuilder.Entity<Org_8>().ToView("Org_8View", schema: "dbo");
            modelBuilder.Entity<Org_7>().ToView("Org_7View", schema: "dbo");
            modelBuilder.Entity<Org_6>().ToView("Org_6View", schema: "dbo");
            modelBuilder.Entity<Org_5>().ToView("Org_5View", schema: "dbo");
            modelBuilder.Entity<Org_4>().ToView("Org_4View", schema: "dbo");
        }
        #endregion

        #region HRIS_BasicData Tables
        public DbSet<Country> Countries { get; set; }
        public DbSet<City> Cities { get; set; }
        public DbSet<ConditionCategory> ConditionCategories { get; set; }
        public DbSet<Condition> Conditions { get; set; }
        public DbSet<JobCategory> JobCategories { get; set; }
        public DbSet<Position> Positions { get; set; }
        public DbSet<PositionCondition> PositionConditions { get; set; }
        public DbSet<OrganizationGroup> OrganizationGroups { get; set; }
        public DbSet<OrganizationCategory> OrganizationCategorys { get; set; }
        public DbSet<OrganizationStructure> OrganizationStructures { get; set; }
        public DbSet<OrganizationStructureAndGroups> OrganizationStructureAndGroups { get; set; }
        public DbSet<OrgStructureUserPrivilege> OrgStructureUserPrivileges { get; set; }
        public DbSet<Employee> Employees { get; set; }
        public DbSet<OrgStructureUserEmployee> OrgStructureUserEmployees { get; set; }
        public DbSet<SecurityUser> SecurityUsers { get; set; }

        public DbSet<SystemMenu> SystemMenu { get; set; }
        #endregion

        #region View
        /// <summary>
        /// Religion sits in this group but has no ToView mapping above, so its mapping comes only
        /// from ReligionConfig.
        /// </summary>
        public DbSet<Division> Divisions { get; set; }
        public DbSet<Location> Locations { get; set; }
        public DbSet<Department> Departments { get; set; }
        public DbSet<Section> Sections { get; set; }
        public DbSet<Religion> Religion { get; set; }
        public DbSet<Org_9> Org_9 { get; set; }
        public DbSet<Org_8> Org_8 { get; set; }
        public DbSet<Org_7> Org_7 { get; set; }
        public DbSet<Org_6> Org_6 { get; set; }
        public DbSet<Org_5> Org_5 { get; set; }
        public DbSet<Org_4> Org_4 { get; set; }
        #endregion
        /// <summary>
        /// Iterator method: nothing runs, not even opening the connection, until the caller starts
        /// enumerating, and the command and reader are disposed only when enumeration finishes or
        /// the enumerator is disposed. The context's connection is opened if needed and is not
        /// closed here. The SQL text runs exactly as given, with any parameters attached.
        /// </summary>
        public IEnumerable<dynamic> GetDynamicResult(string commandText,params SqlParameter[] parameters)
        {
            var connection = this.Database.GetDbConnection();
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
            using (var command = connection.CreateCommand())
            {
                command.CommandText = commandText;
                command.Connection = connection;
                if (parameters != null && parameters.Length > 0)
                {
                    foreach (var par in parameters)
                    {
                        command.Parameters.Add(par);
                    }
                }
                using (var reader = command.ExecuteReader() )
                {
                    List<string> columns = new List<string>();

                    // Names are collected only when rows exist; with no rows the loop below never
                    // runs and the sequence is empty.
                    if (reader.HasRows)
                    {
                        for (var i = 0; i < reader.VisibleFieldCount; i++)
                        {
                            columns.Add(reader.GetName(i));
                        }
                    }
                    while (reader.Read())
                    {
                        // Each row becomes an ExpandoObject keyed by column name; for example,
                        // columns Id and Name with two rows yield two objects exposing .Id and
                        // .Name. SQL NULL stays DBNull.Value, and a repeated column name makes Add
                        // throw.
                        IDictionary<string, object> expando = new ExpandoObject();
                        foreach (var col in columns)
                        {
                            expando.Add(col, reader[col]);
                        }
                        yield return expando;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the query text as given, with no parameters, on the context's own connection.
        /// </summary>
        public object GetSqlQueryScalar(string query)
        {
            // concrete command
            using var command = this.Database.GetDbConnection().CreateCommand();
            command.CommandText = query;
            // opening the connection, and closing it again after the query
            this.Database.OpenConnection();

            // ExecuteScalar returns the first column of the first row, or null when there are no
            // rows; the finally block closes the connection even if the query throws.
            try { return command.ExecuteScalar(); }
            finally { this.Database.CloseConnection(); }
        }

    }

}
