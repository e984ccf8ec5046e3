/*
 * Configures the workflow API at start-up in a fixed order. It first fills static connection and
 * application settings from configuration and runs the database script update, and only then
 * registers services, because the context registrations read the static connection string. Both EF
 * Core contexts share that branch connection string, each with its own scoped unit of work, while
 * the integration manager is a singleton. AutoMapper, the lookup and request app services,
 * controllers and an in-memory Hangfire server are registered after them. Configure then sets up
 * routing, a guarded Hangfire dashboard and the controller endpoints.
 */
using System;
using System.IO;
using API.Workflow.Filters;
using BLL.BasicData;
using BLL.BasicData._IAppServices;
using BLL.BasicData.AppServices;
using BLL.Workflow;
using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.Academic;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using BLL.Workflow._IAppServices.AttendanceRequests;
using BLL.Workflow.AppServices.Academic;
using BLL.Workflow.AppServices.AdministrativeRequests;
using BLL.Workflow.AppServices.Attendance;
using BLL.Workflow.AppServices.AttendanceRequests;
using DAL.Workflow.ApplicationContext;
using DALTATO.Integration;
using DAL.BasicData.ApplicationContext;
using Hangfire;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using AppConfiguration = DAL.Workflow.ApplicationContext.AppConfiguration;

namespace API.Workflow
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            // The three values are assigned before SetAppConnectionString, which takes no
            // arguments and so works from this static state; a missing configuration key leaves
            // its field null.
            ConnectionManager.dbServer = Configuration["dbServer"];
            ConnectionManager.dbName = Configuration["dbName"];
            ConnectionManager.logDbName = Configuration["logDbName"];
            ConnectionManager.SetAppConnectionString();

            // GetValue<bool> yields false when the key is absent, so IsHijri defaults to false.
            AppConfiguration.IsHijri = Configuration.GetValue<bool>("IsHijri");
            // Joins the configured folder to the app's base directory and forces exactly one
            // trailing separator: a base of "/app/" with "Scripts/" gives "/app/Scripts" after
            // trimming and "/app/Scripts/" after the append. An absolute configured path replaces
            // the base directory, and a missing key makes Path.Combine throw
            // ArgumentNullException.
            AppConfiguration.SqlScriptFolderPath = Path.Combine(AppContext.BaseDirectory, Configuration["SqlScriptFolderPath"]).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            // The update runs synchronously inside ConfigureServices, so start-up waits for it and
            // an exception from it stops the host from starting.
            UpdateDataBaseWithFile.Update();

            // The options lambda reads ConnectionManager.BranchConnectionString when the options
            // are built, not at registration, so it sees the value set above.
            services.AddDbContext<BasicDataContext>(options => options.UseSqlServer(ConnectionManager.BranchConnectionString));
            services.AddScoped<DAL.BasicData.IUnitOfWork, DAL.BasicData.UnitOfWork>();

            // Only this context names a migrations assembly, so its migrations are looked up in
            // WorkflowContext.MigrationsAssembly rather than in the context's own assembly.
            services.AddDbContext<WorkflowContext>(options => options.UseSqlServer(ConnectionManager.BranchConnectionString,
                sqlServer => sqlServer.MigrationsAssembly(WorkflowContext.MigrationsAssembly)));
            services.AddScoped<DAL.Workflow.IUnitOfWork, DAL.Workflow.UnitOfWork>();
            services.AddSingleton<IIntegrationManagerForCore, IntegrationManagerForCore>();

            services.AddAutoMapper(typeof(BasicDataProfile), typeof(WorkflowProfile));
            services.AddScoped<ICountryAppService, CountryAppService>();
            services.AddScoped<ICityAppService, CityAppService>();
            services.AddScoped<IReligionAppServices, ReligionAppServices>();
            services.AddScoped<IConditionAppService, ConditionAppService>();
            services.AddScoped<IConditionCategoryAppService, ConditionCategoryAppService>();
            services.AddScoped<IPositionAppService, PositionAppService>();
            services.AddScoped<IPositionConditionAppService, PositionConditionAppService>();
            services.AddScoped<IOrganizationCategoryAppService, OrganizationCategoryAppService>();
            services.AddScoped<IOrganizationGroupAppService, OrganizationGroupAppService>();
            services.AddScoped<IOrganizationStructureAppService, OrganizationStructureAppService>();
            services.AddScoped<IOrganizationStructureUserPrivilegeAppService, OrganizationStructureUserPrivilegeAppService>();
            services.AddScoped<IAddOrgStructureAppService, AddOrgStructureAppService>();
            services.AddScoped<IAcademicAgencyNatureAppService, AcademicAgencyNatureAppService>();
            services.AddScoped<IAcademicAuthorOrderAppService, AcademicAuthorOrderAppService>();
            services.AddScoped<IAcademicAgencyTypeAppService, AcademicAgencyTypeAppService>();
            services.AddScoped<IAcademicActivityTypeAppService, AcademicActivityTypeAppService>();
            services.AddScoped<IFingerAreaAppService, FingerAreaAppService>();
            services.AddScoped<IFingerAreaRegionAppService, FingerAreaRegionAppService>();
            services.AddScoped<IFingerAreaUnitAppService, FingerAreaUnitAppService>();
            services.AddScoped<IPositionTaskAppService, PositionTaskAppService>();
            services.AddScoped<IDisclaimerRequestAppService, DisclaimerRequestAppService>();
            services.AddScoped<IOverTimeRequestAppService, OverTimeRequestAppService>();

            services.AddControllers();
            // In-memory storage keeps jobs only for the life of this process, so queued and
            // recurring jobs are lost on restart and are not shared between instances.
            services.AddHangfire(configuration => configuration.UseInMemoryStorage());
            services.AddHangfireServer();
        }

        public void Configure(IApplicationBuilder app)
        {
            app.UseRouting();
            // HangFireAuthorizationFilter decides which requests may open the dashboard served at
            // /hangfire.
            app.UseHangfireDashboard("/hangfire", new DashboardOptions { Authorization = new[] { new HangFireAuthorizationFilter() } });
            app.UseEndpoints(endpoints => endpoints.MapControllers());
        }
    }
}
