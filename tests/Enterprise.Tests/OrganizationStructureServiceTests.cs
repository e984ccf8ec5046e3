/*
 * Exercises the organization-structure services through a fresh program and its
 * dependency-injection scope. The helpers create categories, groups and units through the same
 * services the program uses and return the keys those saves fill in. Legacy and security tables,
 * which have no service here, are seeded with raw SQL. Every tree hangs under the root unit that
 * the repository reports. Units carry both a business code, which the tests choose, and a
 * generated id, and the assertions mix the two on purpose. Every test starts from an emptied
 * OrganizationStructure database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BLL.BasicData._IAppServices;
using DAL.BasicData.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Models.BasicData;
using Models.BasicData.Resource;
using Xunit;

namespace Enterprise.Tests
{
    public class OrganizationStructureServiceTests : ProgramScope
    {
        public OrganizationStructureServiceTests() : base("OrganizationStructure") { }

        /// <summary>
        /// Resolved from the one scope on each access, so scoped services share their state within
        /// a test.
        /// </summary>
        private IOrganizationStructureAppService Structures => Get<IOrganizationStructureAppService>();

        /// <summary>
        /// Runs raw SQL on the basic-data context, used to seed tables that these tests fill
        /// without a service.
        /// </summary>
        private void Sql(string sql) => Get<BasicDataContext>().Database.ExecuteSqlRaw(sql);

        /// <summary>
        /// Saves count categories with priorities 10, 20 and so on and returns their codes in that
        /// order. With a count of 2, index 0 holds the priority-10 category and index 1 the
        /// priority-20 one. Save is expected to fill the code into the DTO.
        /// </summary>
        private async Task<List<int>> Categories(int count)
        {
            var codes = new List<int>();
            for (var priority = 1; priority <= count; priority++)
            {
                var category = new OrganizationCategoryDto { Name = "Level " + priority, Arabic_Name = "مستوى", priority = priority * 10, Color = "red", FontColor = "black" };
                await Get<IOrganizationCategoryAppService>().Save(category);
                codes.Add(category.OrganizationCategoryCode.Value);
            }
            return codes;
        }

        private async Task<int> Group(string name, int from)
        {
            // The range spans ten numbers from the start, so from 1 gives 1 to 10 and from 20
            // gives 20 to 29. The North and South groups therefore never overlap.
            var group = new OrganizationGroupDto { Name = name, Arabic_Name = name, RangeFrom = from, RangeTo = from + 9 };
            await Get<IOrganizationGroupAppService>().Save(group);
            return group.OrganizationGroupCode.Value;
        }

        /// <summary>
        /// Saves a unit with the given code under parentId, linking it to each group code passed.
        /// The list is always present, possibly empty. Returns the generated id, not the code: ids
        /// are what parents and service calls take, while codes are what the seeded SQL rows refer
        /// to.
        /// </summary>
        private async Task<int> Unit(int code, int parentId, int? category = null, params int[] groups)
        {
            var unit = new OrganizationStructureDto
            {
                OrganizationStructureCode = code, Name = "Unit " + code, Arabic_Name = "وحدة", Nickname = "U" + code, Arabic_Nickname = "و",
                ParentId = parentId, OrganizationCategoryCode = category,
                OrganizationStructureAndGroups = groups.Select(g => new OrganizationStructureAndGroupsDto { OrganizationGroupCode = g }).ToList()
            };
            await Structures.Save(unit);
            return unit.OrganizationStructureId.Value;
        }

        /// <summary>
        /// The base unit that sits above every unit a test creates. Tests compare against it after
        /// removals and imports.
        /// </summary>
        private Task<int> Root() => Get<DAL.BasicData.IUnitOfWork>().OrganizationStructureRepo.GetOrgStructureBaseId();

        [Fact]
        public async Task A_unit_is_saved_with_its_groups_and_removed_with_every_unit_below()
        {
            var group = await Group("North", 1);
            var unit = await Unit(1, await Root(), null, group);

            Assert.Equal(group, Assert.Single((await Structures.GetById(unit)).OrganizationStructureAndGroups).OrganizationGroupCode);
            // Both the root and the new unit are expected when listing by the group, sorted by id
            // before the comparison.
            Assert.Equal(new[] { await Root(), unit }, (await Structures.GetOrganizationStructureWithGroups(group)).Select(u => u.OrganizationStructureId.Value).OrderBy(id => id));
            await Unit(2, unit, null, group);
            // Unit 3 is created inside the call that makes unit 4, so unit 4 is a grandchild of
            // the unit removed below.
            await Unit(4, await Unit(3, unit, null, group), null, group);
            // Removing the unit takes its children and grandchild with it. Only the root stays,
            // and the link table is left empty.
            await Structures.Remove(unit);
            Assert.Equal(new[] { await Root() }, (await Structures.GetAll()).Select(u => u.OrganizationStructureId.Value));
            Assert.Empty(Get<BasicDataContext>().OrganizationStructureAndGroups);
        }

        [Fact]
        public async Task A_repeated_code_under_one_parent_is_refused()
        {
            var root = await Root();
            await Unit(1, root);

            // A second code 1 under the same parent is refused with a plain Exception whose
            // message is the OrganizationStructureNotExist resource.
            var error = await Assert.ThrowsAsync<Exception>(() => Unit(1, root));

            Assert.Equal(OrganizationStructureNRes.OrganizationStructureNotExist, error.Message);
            // Only code 1 was stored under the root, so the next free code there is 2.
            Assert.Equal(2, await Structures.GetNextCodeByParent(root));
        }

        [Fact]
        public async Task A_group_outside_the_parents_groups_is_refused_and_a_unit_without_a_parent_or_a_group_list_is_not_checked()
        {
            var north = await Group("North", 1);
            var south = await Group("South", 20);
            var parent = await Unit(1, await Root(), null, north);

            await Unit(2, parent, null, north);
            // South is not among the parent's groups (only North is), so this save fails. The
            // child with North above was accepted.
            var error = await Assert.ThrowsAsync<Exception>(() => Unit(3, parent, null, south));

            Assert.Equal(OrganizationStructureNRes.MsgGroupsValidationNotInParant, error.Message);
            // This DTO is built by hand so that its group list stays null rather than empty. No
            // group check is made and Save returns 1.
            Assert.Equal(1, await Structures.Save(new OrganizationStructureDto { OrganizationStructureCode = 4, Name = "No list", Arabic_Name = "و", Nickname = "N", Arabic_Nickname = "و", ParentId = parent }));
            // A unit with no parent has nothing to compare its groups against, and it is also
            // saved.
            Assert.Equal(1, await Structures.Save(new OrganizationStructureDto { OrganizationStructureCode = 5, Name = "No parent", Arabic_Name = "و", Nickname = "P", Arabic_Nickname = "و", ParentId = null }));
        }

        [Fact]
        public async Task A_move_under_a_new_parent_changes_the_parent()
        {
            var root = await Root();
            var first = await Unit(1, root);
            var second = await Unit(2, root);

            // The first argument is the unit that moves and the second its new parent.
            await Structures.ChangeParentOrganizationStructure(second, first);

            Assert.Equal(first, (await Structures.GetById(second)).ParentId);
        }

        [Fact]
        public async Task The_next_category_follows_the_parents_and_a_unit_too_deep_is_refused()
        {
            // Two categories give priorities 10 and 20. Index 0 is the first level and index 1 the
            // next.
            var categories = await Categories(2);
            var root = await Root();
            var top = await Unit(1, root, categories[0]);
            var middle = await Unit(2, top, categories[1]);
            var deep = await Unit(3, middle, categories[1]);

            // The parent holds the first category, so a unit below it gets the next one by
            // priority.
            Assert.Equal(categories[1], await Structures.GetCategoryToNextStructure(top));
            // Passing 0 as the parent asks for the top level and gives the first category.
            Assert.Equal(categories[0], await Structures.GetCategoryToNextStructure(0));
            // deep already holds the last category, so no category is left for a unit beneath it,
            // and the call throws.
            Assert.Equal(OrganizationStructureNRes.ValidateOrganizationStructureAdd, (await Assert.ThrowsAsync<Exception>(() => Structures.GetCategoryToNextStructure(deep))).Message);
        }

        [Fact]
        public async Task The_chart_of_a_unit_with_a_group_holds_only_that_groups_units()
        {
            var north = await Group("North", 1);
            var root = await Root();
            var top = await Unit(1, root, null, north);
            await Unit(2, top, null, north);
            await Unit(3, top);

            // Asked from the root with no group, the chart holds all four units: the root, top, 2
            // and 3.
            Assert.Equal(4, (await Structures.GetOrganizationStructureChart(root, null)).Count);
            var chart = await Structures.GetOrganizationStructureChart(top, north);
            // With North given from top, only unit 2 remains. Unit 3 has no group, and top itself
            // is not part of its own chart.
            Assert.Equal(2, Assert.Single(chart).OrganizationStructureCode);
        }

        [Fact]
        public async Task A_users_units_and_employees_are_saved_replaced_and_listed_by_country_rule()
        {
            var root = await Root();
            var unit = await Unit(5, root);
            // User 3 owns the privileges and employee links saved below.
            Sql("INSERT INTO SecurityUser (SecurityUserCode, Name, Arabic_Name, IsActive, IsAdmin, IsEditable, RecieveEmailNotifications, SecurityGroupCode, SecurityLevel) VALUES (3, 'user', 'user', 1, 0, 1, 0, 1, 1)");
            // Status 1 counts as HR-active and status 2 does not.
            Sql("INSERT INTO HRStatus (HRStatusCode, Name, HRActive) VALUES (1, 'Working', 1), (2, 'Left', 0)");
            // Both employees sit in the unit with code 5. Employee 10 has an active HR status but
            // Active 0, and employee 11 the opposite. This is what lets the two country rules
            // below pick different employees.
            Sql("INSERT INTO Employees (EmployeeCode, Name, Arabic_Name, OrganizationStructureCode, HRStatusCode, Active) VALUES (10, 'Working', 'a', 5, 1, 0), (11, 'Active', 'b', 5, 2, 1)");
            var service = Get<IOrganizationStructureUserPrivilegeAppService>();

            await service.Save(new OrgStructureUserEmployeeDto
            {
                OrgStructureUserEmployeeList = new List<OrgStructureUserEmployeeDto> { new OrgStructureUserEmployeeDto { SecurityUserCode = 3, EmployeeCode = 10, OrganizationStructureCode = 5 } },
                OrgStructureUserPrivilegeList = new List<OrgStructureUserPrivilegeDto> { new OrgStructureUserPrivilegeDto { SecurityUserCode = 3, OrganizationStructureCode = 5 } }
            });

            // Privileges read back as unit codes, while the next call reads them back as ids, so
            // the two must not be mixed.
            Assert.Equal(new[] { 5 }, await service.GetStructureUserPrivilege(3));
            Assert.Equal(new List<int> { unit }, await service.GetOrganizationStructureIdz(3));
            // Under the SA rule only employee 10, whose HR status is active, is listed, and he is
            // marked as selected because he was linked above.
            var byStatus = Assert.Single(await service.GetOrgStructureUserEmployees(3, unit.ToString(), "SA"));
            Assert.Equal((10, true), (byStatus.EmployeeCode, byStatus.IsSelected));
            // Under the EG rule only employee 11, whose Active flag is set, is listed.
            Assert.Equal(11, Assert.Single(await service.GetOrgStructureUserEmployees(3, unit.ToString(), "EG")).EmployeeCode);

            await Unit(6, root);
            // A second save for the same user replaces the privilege on unit 5 with unit 6. Its
            // empty employee list clears the employee link made before.
            await service.Save(new OrgStructureUserEmployeeDto { OrgStructureUserEmployeeList = new List<OrgStructureUserEmployeeDto>(), OrgStructureUserPrivilegeList = new List<OrgStructureUserPrivilegeDto> { new OrgStructureUserPrivilegeDto { SecurityUserCode = 3, OrganizationStructureCode = 6 } } });
            Assert.Equal(new[] { 6 }, await service.GetStructureUserPrivilege(3));
            Assert.Empty(Get<BasicDataContext>().OrgStructureUserEmployees);
            // Both lists are empty here, so the user is named on the outer object. The save is
            // expected to leave user 3 with no units at all.
            await service.Save(new OrgStructureUserEmployeeDto { SecurityUserCode = 3, OrgStructureUserEmployeeList = new List<OrgStructureUserEmployeeDto>(), OrgStructureUserPrivilegeList = new List<OrgStructureUserPrivilegeDto>() });
            Assert.Empty(await service.GetStructureUserPrivilege(3));
        }

        [Fact]
        public async Task An_import_from_Org9_builds_the_tree_from_the_legacy_tables()
        {
            // Four categories are saved; the first two are asserted as the sector and branch
            // levels of this import.
            var categories = await Categories(4);
            await Group("All", 1);
            Sql("INSERT INTO Org9 (Org9Code, Name, Arabic_Name) VALUES ('9', 'Sector', 'قطاع')");
            // FatherCode ties the Org8 row to the Org9 row, which becomes its parent unit.
            Sql("INSERT INTO Org8 (Org8Code, Name, Arabic_Name, FatherCode) VALUES ('8', 'Branch', 'فرع', '9')");
            var import = Get<IAddOrgStructureAppService>();

            Assert.True(await import.CheckGroupAndCategory(import.GetOrganizationStructureLevel()) is true);
            // Imports the legacy rows. The text codes '9' and '8' become unit codes 9 and 8.
            Assert.True(await import.SaveOrg9(1, DateTime.Now));

            var units = await Structures.GetAll();
            var sector = units.Single(u => u.OrganizationStructureCode == 9);
            var branch = units.Single(u => u.OrganizationStructureCode == 8);
            // The sector hangs under the root at the first category, and the branch under the
            // sector at the second.
            Assert.Equal((await Root(), categories[0]), (sector.ParentId.Value, sector.OrganizationCategoryCode.Value));
            Assert.Equal((sector.OrganizationStructureId.Value, categories[1]), (branch.ParentId.Value, branch.OrganizationCategoryCode.Value));
        }

        [Fact]
        public async Task An_import_from_locations_adds_each_open_location_under_the_root_with_its_managers()
        {
            await Categories(4);
            await Group("All", 1);
            // Closed is 0, so this location counts as open. Its manager 7 is expected on the
            // office's group link.
            Sql("INSERT INTO Location (LocationCode, Name, Arabic_Name, Closed, ManagerCode) VALUES (4, 'Cairo office', 'القاهرة', 0, 7)");
            Sql("INSERT INTO Divisions (DivisionCode, Name, Arabic_Name, MandatoryLocation) VALUES ('30', 'Sales', 'مبيعات', 4)");
            // Both departments fall under division 30, which in turn points at location 4 through
            // MandatoryLocation.
            Sql("INSERT INTO Departments (DepartmentCode, Name, Arabic_Name, DivisionCode, ManagerCode) VALUES ('40', 'North', 'شمال', '30', 600), ('41', 'South', 'جنوب', '30', 620)");

            Assert.True(await Get<IAddOrgStructureAppService>().SaveLocation(1, DateTime.Now));

            var office = (await Structures.GetAll()).Single(u => u.OrganizationStructureCode == 4);
            Assert.Equal(await Root(), office.ParentId);
            // Group links are keyed by unit code to read each unit's manager. The departments
            // therefore also become units, carrying managers 600 and 620.
            var managers = Get<BasicDataContext>().OrganizationStructureAndGroups.Include(g => g.OrganizationStructure).ToDictionary(g => g.OrganizationStructure.OrganizationStructureCode, g => g.ManagerCode);
            Assert.Equal((7, 600, 620), (managers[4], managers[40], managers[41]));
        }

        [Fact]
        public async Task An_import_from_Org4_hangs_each_division_under_its_Org4_unit()
        {
            var categories = await Categories(3);
            await Group("All", 1);
            Sql("INSERT INTO Org4 (Org4Code, Name, Arabic_Name) VALUES ('A-12', 'Zone', 'منطقة')");
            Sql("INSERT INTO Divisions (DivisionCode, Name, Arabic_Name, FatherCode) VALUES ('30', 'Sales', 'مبيعات', 'A-12')");

            // isFirstOrg marks Org4 as the top imported level.
            Assert.True(await Get<IAddOrgStructureAppService>().SaveOrg4(1, DateTime.Now, isFirstOrg: true));

            var units = await Structures.GetAll();
            var division = units.Single(u => u.OrganizationStructureCode == 30);
            // The Org4 row with code 'A-12' is expected to be stored with unit code 12. Division
            // 30 sits beneath it at the second category.
            Assert.Equal((units.Single(u => u.OrganizationStructureCode == 12).OrganizationStructureId, categories[1]), (division.ParentId, division.OrganizationCategoryCode));
        }

        [Fact]
        public async Task Too_few_categories_for_the_import_level_are_refused()
        {
            await Categories(3);
            await Group("All", 1);

            // Three categories are fewer than the Location level needs, so the check throws before
            // anything is imported.
            var error = await Assert.ThrowsAsync<Exception>(() => Get<IAddOrgStructureAppService>().CheckGroupAndCategory((int)OrganizationLevels.Location));

            // The message is the resource key itself, not a translated text.
            Assert.Equal("MsgOrganizationStructureCategoryValidate", error.Message);
        }
    }
}
