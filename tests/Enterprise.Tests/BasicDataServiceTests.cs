/*
 * Exercises the basic-data application services (countries, cities, religions, conditions,
 * positions, position conditions, organization categories and groups) by resolving them with Get
 * and checking what they store and return. SaveCondition and SavePosition set up shared data.
 * SaveCondition stores a category first and then a condition that points at the code the category
 * save wrote back. Some cases write rows with raw SQL on BasicDataContext first, so a later
 * service call meets codes that no service handed out. Every save is awaited before the next call,
 * because later steps read codes that earlier saves filled into their DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BLL.BasicData._IAppServices;
using DAL.BasicData.ApplicationContext;
using DAL.BasicData.Entities;
using DALTATO.ExtensionMethods.Paging;
using Microsoft.EntityFrameworkCore;
using Models.BasicData;
using Models.BasicData.Resource;
using Xunit;

namespace Enterprise.Tests
{
    public class BasicDataServiceTests : ProgramScope
    {
        /// <summary>
        /// Passes the name BasicDataServices to ProgramScope, the same constructor parameter that
        /// FingerAreaTestBase calls dbName.
        /// </summary>
        public BasicDataServiceTests() : base("BasicDataServices") { }

        /// <summary>
        /// The category save must come first, because ConditioncategoryCode is read from it
        /// afterwards; .Value throws if that save left the code null. Each call makes its own
        /// category, so two calls give two separate categories.
        /// </summary>
        private async Task<ConditionDto> SaveCondition(string name)
        {
            var category = new ConditionCategoryDto { Name = name + " category", Arabic_Name = name };
            await Get<IConditionCategoryAppService>().Save(category);
            var condition = new ConditionDto { Name = name, Arabic_Name = name, ConditioncategoryCode = category.ConditioncategoryCode.Value };
            await Get<IConditionAppService>().Save(condition);
            return condition;
        }

        /// <summary>
        /// Positions saved here all share the name Clerk and set no JobCategoryCode, so in the
        /// job-category case P2 is the position outside category 3.
        /// </summary>
        private async Task SavePosition(string code)
        {
            await Get<IPositionAppService>().Save(new PositionDto { PositionCode = code, Name = "Clerk", Arabic_Name = "كاتب" });
        }

        [Fact]
        public async Task Countries_are_saved_edited_read_and_removed()
        {
            var countries = Get<ICountryAppService>();
            var country = new CountryDto { Name = "Egypt", Arabic_Name = "مصر" };
            await countries.Save(country);
            // A new DTO without a code is saved with the existing code as the second argument; the
            // read and the Remove call below expect that row to be edited, not a second country
            // added.
            await countries.Save(new CountryDto { Name = "Egypt (edited)", Arabic_Name = "مصر" }, country.CountryCode);

            Assert.Equal("Egypt (edited)", (await countries.GetById(country.CountryCode)).Name);
            // Remove answers 1 for the single row it deletes.
            Assert.Equal(1, await countries.Remove(country.CountryCode));
        }

        [Fact]
        public async Task The_cities_of_a_country_are_listed()
        {
            var egypt = new CountryDto { Name = "Egypt", Arabic_Name = "مصر" };
            var oman = new CountryDto { Name = "Oman", Arabic_Name = "عمان" };
            await Get<ICountryAppService>().Save(egypt);
            await Get<ICountryAppService>().Save(oman);
            var cities = Get<ICityAppService>();
            // Each city goes to a different country, so the list for the first country must hold
            // exactly one city.
            await cities.Save(new CityDto { Name = "Cairo", Arabic_Name = "القاهرة", CountryCode = egypt.CountryCode });
            await cities.Save(new CityDto { Name = "Muscat", Arabic_Name = "مسقط", CountryCode = oman.CountryCode });

            Assert.Equal("Cairo", Assert.Single(await cities.GetCitiesByCountry(egypt.CountryCode)).Name);
        }

        [Fact]
        public async Task The_first_religion_takes_code_1_and_a_new_one_the_next_code()
        {
            var first = new ReligionDto { Name = "First", Arabic_Name = "First" };
            await Get<IReligionAppServices>().Save(first);
            // After the first service save takes code 1, a row with code 4 is written straight to
            // the table. The next save is expected to take 5, one more than the highest stored
            // code (max of 1 and 4 is 4, plus 1), not 2.
            Get<BasicDataContext>().Database.ExecuteSqlRaw("INSERT INTO Religion (ReligionCode, Name, Arabic_Name) VALUES (4, 'Fourth', 'Fourth')");
            var religion = new ReligionDto { Name = "Second", Arabic_Name = "Second" };

            await Get<IReligionAppServices>().Save(religion);

            Assert.Equal((1, 5), (first.ReligionCode, religion.ReligionCode));
            Assert.Equal("Second", (await Get<IReligionAppServices>().GetById(5)).Name);
        }

        [Fact]
        public async Task Conditions_are_saved_and_read()
        {
            var condition = await SaveCondition("Age");

            Assert.Equal("Age", (await Get<IConditionAppService>().GetById(condition.ConditionCode)).Name);
        }

        [Fact]
        public async Task The_categories_behind_condition_codes_are_found()
        {
            var age = await SaveCondition("Age");
            await SaveCondition("Degree");

            // Only Age's condition code is passed, and each SaveCondition made its own category,
            // so exactly Age's category must come back out of the two.
            var categories = await Get<IConditionCategoryAppService>().GetByConditionCategoryIdz(new List<int> { age.ConditionCode });

            Assert.Equal(age.ConditioncategoryCode, Assert.Single(categories).ConditioncategoryCode);
        }

        [Fact]
        public async Task The_positions_of_a_job_category_are_listed()
        {
            // Job category 3 is written by SQL so that P1 can name it; P2 from SavePosition has
            // none, which leaves P1 as the single match.
            Get<BasicDataContext>().Database.ExecuteSqlRaw("INSERT INTO Rec_JobCategory (JobCategoryCode, Name, Arabic_Name) VALUES (3, 'Office', 'مكتب')");
            var positions = Get<IPositionAppService>();
            await positions.Save(new PositionDto { PositionCode = "P1", Name = "Clerk", Arabic_Name = "كاتب", JobCategoryCode = 3 });
            await SavePosition("P2");

            Assert.Equal("P1", Assert.Single(await positions.GetJobsByCategory(3)).PositionCode);
        }

        [Fact]
        public async Task A_position_condition_selection_is_saved_read_and_removed()
        {
            var condition = await SaveCondition("Age");
            await SavePosition("P1");
            var service = Get<IPositionConditionAppService>();
            var selection = new List<PositionConditionDto> { new PositionConditionDto { PositionCode = "P1", ConditionCode = condition.ConditionCode, IsMandatory = true, IsSelected = true } };

            // With one row selected, Save answers 2; the case further down, with nothing selected,
            // gets 3 from the same call.
            Assert.Equal(2, await service.Save(selection, new List<int> { condition.ConditioncategoryCode }));
            // GetAll returns the one stored link with its Condition filled in, which lets the
            // category be compared. Its nullable PositionConditionCode is then passed by value to
            // Remove.
            var stored = Assert.Single(await service.GetAll());
            Assert.Equal(condition.ConditioncategoryCode, stored.Condition.ConditioncategoryCode);
            Assert.Equal(1, await service.Remove(stored.PositionConditionCode.Value));
        }

        [Fact]
        public async Task A_positions_editing_list_holds_its_conditions_then_each_other_condition_of_the_categories_once()
        {
            var age = await SaveCondition("Age");
            // Height joins Age's category, so the one category code in the list below covers both
            // conditions.
            var height = new ConditionDto { Name = "Height", Arabic_Name = "الطول", ConditioncategoryCode = age.ConditioncategoryCode };
            await Get<IConditionAppService>().Save(height);
            var category = new List<int> { age.ConditioncategoryCode };
            var service = Get<IPositionConditionAppService>();
            foreach (var code in new[] { "P1", "P2", "P3" })
                await SavePosition(code);
            (int, bool)[] List(string position) => service.GetPositionConditionToPosition(position, category).Result.Select(c => (c.ConditionCode, c.IsSelected)).ToArray();

            // The local List reads the editing list synchronously through .Result. With no links
            // yet, P1 gets every condition of the category unselected, Age before Height.
            Assert.Equal(new[] { (age.ConditionCode, false), (height.ConditionCode, false) }, List("P1"));

            // Age is linked to two other positions; P1's list below must still show it only once.
            foreach (var position in new[] { "P2", "P3" })
                await service.Save(new List<PositionConditionDto> { new PositionConditionDto { PositionCode = position, ConditionCode = age.ConditionCode, IsSelected = true } }, category);
            await service.Save(new List<PositionConditionDto> { new PositionConditionDto { PositionCode = "P1", ConditionCode = height.ConditionCode, IsSelected = true } }, category);

            // P1's own linked condition comes first and selected, then each other condition of the
            // category once and unselected.
            Assert.Equal(new[] { (height.ConditionCode, true), (age.ConditionCode, false) }, List("P1"));
        }

        [Fact]
        public async Task A_position_condition_save_with_nothing_selected_answers_3()
        {
            var condition = await SaveCondition("Age");
            await SavePosition("P1");
            var selection = new List<PositionConditionDto> { new PositionConditionDto { PositionCode = "P1", ConditionCode = condition.ConditionCode, IsSelected = false } };

            // The only row is unselected, and Save answers 3 instead of the 2 it gives when a row
            // is selected.
            Assert.Equal(3, await Get<IPositionConditionAppService>().Save(selection, new List<int> { condition.ConditioncategoryCode }));
        }

        [Fact]
        public async Task Organization_categories_are_searched_a_page_at_a_time()
        {
            var categories = Get<IOrganizationCategoryAppService>();
            for (var priority = 1; priority <= 3; priority++)
                await categories.Save(new OrganizationCategoryDto { Name = "Level " + priority, Arabic_Name = "مستوى", priority = priority, Color = "red", FontColor = "black", FontSize = 12 });
            // A repeated priority is refused (see a later case), so the category that doesn't
            // match the search takes priority 9.
            await categories.Save(new OrganizationCategoryDto { Name = "Other", Arabic_Name = "أخرى", priority = 9, Color = "red", FontColor = "black", FontSize = 12 });

            // The quick search Level matches three of the four. Page 2 of size 2 skips two rows
            // and leaves one, while TotalCount still reports all three matches, so the expected
            // order puts Level 3 last.
            var page = categories.SearchOrganizationCategory(new BasicQuickSearchDto { IsQuickSearch = true, SrchQuickSearch = "Level", PagingRequest = new PagingRequest { PageNumber = 2, PageSize = 2 } });

            Assert.Equal(3, page.TotalCount);
            Assert.Equal("Level 3", Assert.Single(page.Items).Name);
        }

        [Fact]
        public async Task Organization_groups_are_searched_a_page_at_a_time()
        {
            var groups = Get<IOrganizationGroupAppService>();
            await groups.Save(new OrganizationGroupDto { Name = "North", Arabic_Name = "الشمال", RangeFrom = 1, RangeTo = 10 });
            await groups.Save(new OrganizationGroupDto { Name = "South", Arabic_Name = "الجنوب", RangeFrom = 11, RangeTo = 20 });

            // A default PagingRequest is sent; only one of the two groups matches South.
            var page = groups.SearchOrganizationGroup(new BasicQuickSearchDto { IsQuickSearch = true, SrchQuickSearch = "South", PagingRequest = new PagingRequest() });

            Assert.Equal("South", Assert.Single(page.Items).Name);
        }

        [Fact]
        public async Task An_empty_table_answers_the_not_exist_message()
        {
            // GetAll on a table with no countries throws a plain Exception whose message is the
            // resource text, instead of returning an empty list.
            var error = await Assert.ThrowsAsync<Exception>(() => Get<ICountryAppService>().GetAll());
            Assert.Equal(BasicDataCommonRes.CountryNotExist, error.Message);
            // SearchOrganizationGroup throws synchronously, so Assert.Throws is used here and not
            // ThrowsAsync.
            Assert.Equal(OrganizationGroupRes.OrganizationGroupNotExist, Assert.Throws<Exception>(() =>
                Get<IOrganizationGroupAppService>().SearchOrganizationGroup(new BasicQuickSearchDto())).Message);
        }

        [Fact]
        public async Task An_overlapping_group_range_is_refused_but_an_edit_by_id_may_keep_its_own()
        {
            var groups = Get<IOrganizationGroupAppService>();
            var north = new OrganizationGroupDto { Name = "North", Arabic_Name = "الشمال", RangeFrom = 10, RangeTo = 20 };
            await groups.Save(north);
            // Saving the same 10–20 range again under North's own code counts as an edit and
            // answers 1, not a clash with itself.
            Assert.Equal(1, await groups.Save(new OrganizationGroupDto { Name = "North 2", Arabic_Name = "الشمال", RangeFrom = 10, RangeTo = 20 }, north.OrganizationGroupCode.Value));

            // The range 12–15 lies inside North's 10–20, so a new group with it is refused with
            // the duplicate-range message.
            var error = await Assert.ThrowsAsync<Exception>(() => groups.Save(new OrganizationGroupDto { Name = "Inside", Arabic_Name = "داخل", RangeFrom = 12, RangeTo = 15 }));

            Assert.Equal(OrganizationGroupRes.MsgDuplicateRange, error.Message);
        }

        [Fact]
        public async Task A_repeated_category_priority_is_refused_but_an_edit_by_id_may_keep_its_own()
        {
            var categories = Get<IOrganizationCategoryAppService>();
            var first = new OrganizationCategoryDto { Name = "A", Arabic_Name = "A", priority = 1, Color = "red", FontColor = "black" };
            await categories.Save(first);
            // Keeping priority 1 while editing the same category by its code is accepted and
            // answers 1.
            Assert.Equal(1, await categories.Save(new OrganizationCategoryDto { Name = "A2", Arabic_Name = "A", priority = 1, Color = "red", FontColor = "black", CreationDate = DateTime.Now }, first.OrganizationCategoryCode.Value));

            // A new category asking for the priority that is already taken is refused.
            var error = await Assert.ThrowsAsync<Exception>(() => categories.Save(new OrganizationCategoryDto { Name = "B", Arabic_Name = "B", priority = 1, Color = "red", FontColor = "black" }));

            Assert.Equal(OrganizationCategoryRes.priorityExist, error.Message);
        }

        [Fact]
        public async Task An_edit_keeps_the_stored_creation_audit()
        {
            // A fixed time, so the stored creation time can be compared exactly after the edit.
            var created = new DateTime(2024, 1, 2, 3, 4, 5);
            var categories = Get<IOrganizationCategoryAppService>();
            var category = new OrganizationCategoryDto { Name = "A", Arabic_Name = "A", priority = 1, Color = "red", FontColor = "black", CreatedBy = 7, CreationDate = created };
            await categories.Save(category);

            // The edit sends a different creator and creation time. The stored values must keep
            // the original creator and time and take only the new modifier.
            await categories.Save(new OrganizationCategoryDto { OrganizationCategoryCode = category.OrganizationCategoryCode, Name = "A2", Arabic_Name = "A", priority = 1, Color = "red", FontColor = "black", CreatedBy = 9, CreationDate = DateTime.Now, ModifiedBy = 9, ModificationDate = DateTime.Now }, category.OrganizationCategoryCode.Value);

            // The stored row is read through a service resolved in a new scope, not through the
            // one used for the saves.
            using var scope = Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.CreateScope(Factory.Services);
            var stored = await Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<IOrganizationCategoryAppService>(scope.ServiceProvider).GetById(category.OrganizationCategoryCode.Value);
            Assert.Equal("A2", stored.Name);
            Assert.Equal((7, created, 9), (stored.CreatedBy, stored.CreationDate, stored.ModifiedBy));
        }
    }
}
