/*
 * Exercises the BasicData layer through the IUnitOfWork and BasicDataContext that the ProgramScope
 * base hands out under the name BasicDataLayer. The tests write lookups with foreign keys and read
 * them back, and store groups, users, privileges and a religion. They read a view repository over
 * rows seeded in its base table and run the organization chart procedure over a three-level tree.
 * They count audit rows in BasicDataLayerLog.db as LogData turns auditing off and on, and list and
 * script the design-time context's six migrations. Rows whose generated key a later row needs are
 * committed first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DAL.BasicData;
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Enterprise.Tests
{
    public class BasicDataLayerTests : ProgramScope
    {
        public BasicDataLayerTests() : base("BasicDataLayer") { }

        /// <summary>
        /// Each read of these properties calls Get again, so a test that needs one unit of work
        /// across steps copies it into a local first.
        /// </summary>
        private IUnitOfWork UnitOfWork => Get<IUnitOfWork>();
        private BasicDataContext Context => Get<BasicDataContext>();

        /// <summary>
        /// A missing AuditLog table counts as zero rows, so the first check passes before anything
        /// has been logged instead of failing on a missing table.
        /// </summary>
        private static long LogRows()
        {
            using var connection = new SqliteConnection("Data Source=" + Path.Combine(AppContext.BaseDirectory, "BasicDataLayerLog.db"));
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name = 'AuditLog'";
            if ((long)command.ExecuteScalar() == 0) return 0;
            command.CommandText = "SELECT COUNT(*) FROM AuditLog";
            return (long)command.ExecuteScalar();
        }

        [Fact]
        public async Task Countries_cities_conditions_and_positions_read_and_write()
        {
            var unitOfWork = UnitOfWork;
            var country = new Country { Name = "Egypt", Arabic_Name = "مصر" };
            unitOfWork.CountryRepo.Add(country);
            // The country is committed before the city so that CountryCode holds the generated
            // key; the category is committed before its condition for the same reason.
            await unitOfWork.Commit();
            unitOfWork.CityRepo.Add(new City { Name = "Cairo", Arabic_Name = "القاهرة", CountryCode = country.CountryCode });
            var category = new ConditionCategory { Name = "Age", Arabic_Name = "السن" };
            unitOfWork.ConditionCategoryRepo.Add(category);
            await unitOfWork.Commit();
            var condition = new Condition { Name = "Over 21", Arabic_Name = "فوق 21", ConditioncategoryCode = category.ConditioncategoryCode };
            unitOfWork.ConditionRepo.Add(condition);
            // Position takes its string key "P1" by hand, unlike the generated keys above.
            unitOfWork.PositionRepo.Add(new Position { PositionCode = "P1", Name = "Clerk", Arabic_Name = "كاتب" });
            await unitOfWork.Commit();
            unitOfWork.PositionConditionRepo.Add(new PositionCondition { PositionCode = "P1", ConditionCode = condition.ConditionCode, IsMandatory = true });
            await unitOfWork.Commit();

            var city = Assert.Single(await unitOfWork.CityRepo.GetAll());
            Assert.Equal("Egypt", city.Country.Name);
            Assert.Equal("Clerk", (await unitOfWork.PositionRepo.GetById("P1")).Name);
            Assert.Single(await unitOfWork.PositionConditionRepo.GetAll());
        }

        [Fact]
        public async Task Organization_units_groups_users_and_settings_read_and_write()
        {
            var unitOfWork = UnitOfWork;
            var stamp = new CreateModify { CreatedBy = 1, CreationDate = DateTime.Now };
            var group = new OrganizationGroup { Name = "North", Arabic_Name = "الشمال", RangeFrom = 1, RangeTo = 10, Audit = stamp };
            unitOfWork.OrganizationGroupRepo.Add(group);
            var user = new SecurityUser { Name = "admin", Arabic_Name = "المدير", UserName = "admin" };
            // The user goes in through the context and is saved by the unit of work's Commit,
            // which works only if both share one context.
            Context.SecurityUsers.Add(user);
            await unitOfWork.Commit();
            var rootId = await unitOfWork.OrganizationStructureRepo.GetOrgStructureBaseId();
            // OrganizationStructureCode 1 is set by hand; the assert below expects exactly [1]
            // back for this user.
            unitOfWork.OrgStructureUserPrivilegeRepo.Add(new OrgStructureUserPrivilege { SecurityUserCode = user.SecurityUserCode, OrganizationStructureCode = 1, Audit = new Creation { CreatedBy = 1, CreationDate = DateTime.Now } });
            unitOfWork.ReligionRepo.Add(new Religion { ReligionCode = 1, Name = "Islam" });
            await unitOfWork.Commit();

            Assert.Equal("North", (await unitOfWork.OrganizationGroupRepo.GetById(group.OrganizationGroupCode)).Name);
            Assert.Equal(new List<int> { 1 }, await unitOfWork.OrgStructureUserPrivilegeRepo.GetAllOrgStructureCodeByUserId(user.SecurityUserCode));
            // With the single religion at code 1, the next id expected is 2.
            Assert.Equal(2, await unitOfWork.ReligionRepo.GetNextId());
            Assert.Equal(0, (await unitOfWork.OrganizationStructureRepo.GetById(rootId)).ParentId);
            // The value is turned into text so the comparison holds whatever type the parameter
            // comes back as.
            Assert.Equal("68", Convert.ToString(unitOfWork.ConfigParametersRepo.GetConfigParameterValueByKey(ConfigParametersKeys.AddOrganizationStructureFrom)));
        }

        [Fact]
        public async Task A_view_repository_made_twice_reads_its_base_table()
        {
            Context.Database.ExecuteSqlRaw("INSERT INTO Org9 (Org9Code, Name, Arabic_Name) VALUES ('9', 'Sector', 'قطاع')");

            Assert.Single(await UnitOfWork.Org_9Repo.GetAll());
            // UnitOfWork is read again here, so the second GetAll goes through a fresh Get and
            // must still find the same single row.
            Assert.Equal("Sector", Assert.Single(await UnitOfWork.Org_9Repo.GetAll()).Name);
        }

        [Fact]
        public async Task The_chart_procedure_returns_the_units_below_and_those_of_a_group()
        {
            var unitOfWork = UnitOfWork;
            var rootId = await unitOfWork.OrganizationStructureRepo.GetOrgStructureBaseId();
            var group = new OrganizationGroup { Name = "G", Arabic_Name = "G", RangeFrom = 1, RangeTo = 5, Audit = new CreateModify { CreationDate = DateTime.Now } };
            unitOfWork.OrganizationGroupRepo.Add(group);
            // The tree is the root, then Child (code 2) under it, then Grandchild (code 3) under
            // Child. Child is committed first so its OrganizationStructureId exists for
            // Grandchild's ParentId.
            var child = new OrganizationStructure { OrganizationStructureCode = 2, Name = "Child", Arabic_Name = "فرع", Nickname = "C", Arabic_Nickname = "C", ParentId = rootId, Audit = new CreateModify { CreationDate = DateTime.Now } };
            unitOfWork.OrganizationStructureRepo.Add(child);
            await unitOfWork.Commit();
            var grandChild = new OrganizationStructure { OrganizationStructureCode = 3, Name = "Grandchild", Arabic_Name = "فرع", Nickname = "G", Arabic_Nickname = "G", ParentId = child.OrganizationStructureId, Audit = new CreateModify { CreationDate = DateTime.Now } };
            unitOfWork.OrganizationStructureRepo.Add(grandChild);
            await unitOfWork.Commit();
            unitOfWork.OrganizationStructureAndGroupsRepo.Add(new OrganizationStructureAndGroups { OrganizationStructureId = grandChild.OrganizationStructureId, OrganizationGroupCode = group.OrganizationGroupCode });
            await unitOfWork.Commit();

            // Without a group, the procedure returns both units below the root, so the count is 2.
            Assert.Equal(2, unitOfWork.OrganizationStructureRepo.GetOrganizationChartLevelsStoreProcedure(rootId, null).Count);
            var inGroup = Assert.Single(unitOfWork.OrganizationStructureRepo.GetOrganizationChartLevelsStoreProcedure(rootId, group.OrganizationGroupCode));
            // Each returned row is cast to IDictionary<string, object> to read its Name column.
            Assert.Equal("Grandchild", ((IDictionary<string, object>)inGroup)["Name"]);
        }

        [Fact]
        public async Task Commit_writes_audit_rows_only_when_auditing_is_on()
        {
            // No SecurityUserCode is given, so the database assigns it; the menu's code 5 is the
            // same 5 passed to CreateLogData below.
            Context.Database.ExecuteSqlRaw("INSERT INTO SecurityUser (Name, Arabic_Name, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, SecurityGroupCode, SecurityLevel) VALUES ('admin', 'admin', 1, 1, 1, 0, 1, 1)");
            Context.Database.ExecuteSqlRaw("INSERT INTO SystemMenu (SystemMenuCode, Name, Arabic_Name) VALUES (5, 'Countries', 'الدول')");
            var unitOfWork = UnitOfWork;

            // With the last argument false, the commit must leave no audit row; the same unit of
            // work with true must then add exactly one for the one new country.
            unitOfWork.LogData = LogData.CreateLogData("127.0.0.1", 1, 5, "tester", false);
            unitOfWork.CountryRepo.Add(new Country { Name = "Quiet", Arabic_Name = "Quiet" });
            await unitOfWork.Commit();
            Assert.Equal(0, LogRows());

            unitOfWork.LogData = LogData.CreateLogData("127.0.0.1", 1, 5, "tester", true);
            unitOfWork.CountryRepo.Add(new Country { Name = "Logged", Arabic_Name = "Logged" });
            await unitOfWork.Commit();
            Assert.Equal(1, LogRows());
        }

        [Fact]
        public void The_migrations_are_listed_in_order_and_give_their_sql()
        {
            ConnectionManager.BranchConnectionString = null;
            using var context = new ApplicationContextFactory().CreateDbContext(null);

            var migrations = context.Database.GetMigrations().ToList();

            Assert.Equal(6, migrations.Count);
            Assert.Equal(migrations.OrderBy(m => m, StringComparer.Ordinal), migrations);
            Assert.EndsWith("_UpdateAuditInOrgStructureUserPrivilege", migrations.Last());
            Assert.Contains("OrganizationCategory", context.GetService<IMigrator>().GenerateScript());
            // The two-argument form scripts the steps between two migrations named without their
            // id prefix; SQLite's generator double-quotes table names, hence the quotes in the
            // expected text.
            Assert.Contains("DROP TABLE \"OrgStructureUserEmployee\"", context.GetService<IMigrator>().GenerateScript("UpdateOrgStructureUserEmployee", "AddEmployee"));
            Assert.DoesNotContain("Employees", context.GetService<IMigrator>().GenerateScript("AddEmployee", "AddOrganizationCategory"));
        }
    }
}
