/*
 * Checks the workflow lookup lists and the Razor template helper as plain static calls, with no
 * program started. The lookups read the static AppConfiguration.IsHijri switch, so tests flip it
 * and Dispose puts it back to Gregorian after each test. The template test renders one body
 * against several TemplateModel instances and expects errors to surface as exceptions.
 */
using System;
using System.Globalization;
using System.Linq;
using BLL.Workflow.Helper;
using DAL.Workflow.ApplicationContext;
using Models.Workflow;
using Models.Workflow.Resource;
using Xunit;

namespace Enterprise.Tests
{
    public class TemplateModel
    {
        public string Name { get; set; }
        public int Days { get; set; }
    }

    public class LookupAndTemplateTests : IDisposable
    {
        public void Dispose()
        {
            // IsHijri is static and shared by every test. Resetting it here, after each test,
            // keeps a Hijri setting from leaking into tests that expect Gregorian months.
            AppConfiguration.IsHijri = false;
        }

        [Fact]
        public void Months_and_years_follow_the_calendar_setting()
        {
            AppConfiguration.IsHijri = false;
            Assert.Equal(WorkflowCommonRes.January, LookupResources.GetMonths()[0].LookupName);
            var years = LookupResources.GetYears();
            // The years run from nine before the current year to nine after it, which is 19 values
            // with the current year at index 9. That index is the one read in the Hijri check.
            Assert.Equal(Enumerable.Range(DateTime.Now.Year - 9, 19), years.Select(y => y.LookupCode));

            AppConfiguration.IsHijri = true;
            Assert.Equal(WorkflowCommonRes.Moharram, LookupResources.GetMonths()[0].LookupName);
            // The expected Hijri year comes from the Umm al-Qura calendar at the current UTC time,
            // the same instant fed to ConvertDateToHijri below.
            var hijriYear = new UmAlQuraCalendar().GetYear(DateTime.UtcNow);
            Assert.Equal(hijriYear.ToString(), LookupResources.GetYears()[9].LookupName);
            Assert.StartsWith(hijriYear + "/", DateUtilities.ConvertDateToHijri(DateTime.UtcNow));
        }

        [Fact]
        public void A_weekday_is_named_in_full_and_short()
        {
            // The arguments are year, month, day and a short-name flag. The date given falls on a
            // Sunday, and the flag switches between the full and the short name.
            Assert.Equal(WorkflowCommonRes.DayOfWeekNameSunday, LookupResources.GetDayOfWeekName(2026, 12, 13, false));
            Assert.Equal(WorkflowCommonRes.DayOfWeekShortNameSunday, LookupResources.GetDayOfWeekName(2026, 12, 13, true));
        }

        [Fact]
        public void The_calculation_numbers_run_from_1_and_none_for_0()
        {
            // A count of 3 gives codes 1, 2 and 3, starting at 1, not 0; a count of 0 gives an
            // empty list.
            Assert.Equal(new[] { 1, 2, 3 }, LookupResources.GetCalculationNumber(3).Select(l => l.LookupCode));
            Assert.Empty(LookupResources.GetCalculationNumber(0));
        }

        [Fact]
        public void A_listed_request_type_has_its_icon_and_an_unknown_one_the_fallback()
        {
            Assert.Equal("fa-solid fa-plane", LookupResources.RequestTypeIconHelper.GetRequestTypeIcon((int)RequestTypeEnum.Vacation));
            // 999 is not a request type in the icon map, so the generic file icon is expected.
            Assert.Equal("fa-solid fa-file", LookupResources.RequestTypeIconHelper.GetRequestTypeIcon(999));
        }

        [Fact]
        public void A_template_renders_a_models_values_again_from_the_cache_and_a_broken_one_throws()
        {
            const string body = "Dear @Model.Name, your leave is @Model.Days days.";

            Assert.Equal("Dear Ali, your leave is 3 days.", RazorTemplateEngine.RazorParse(body, new TemplateModel { Name = "Ali", Days = 3 }));
            // The same body is rendered a second time with new values. The output must come from
            // the new model, even when the template is taken from the cache.
            Assert.Equal("Dear Mona, your leave is 5 days.", RazorTemplateEngine.RazorParse(body, new TemplateModel { Name = "Mona", Days = 5 }));
            // Angle brackets in a value are HTML-encoded, while Arabic text passes through as it
            // is.
            Assert.Equal("Dear عمر &lt;b&gt;", RazorTemplateEngine.RazorParse("Dear @Model.Name", new TemplateModel { Name = "عمر <b>" }));
            Assert.ThrowsAny<Exception>(() => RazorTemplateEngine.RazorParse("Dear @{ int x = ; }", new TemplateModel()));
            // A template naming a member the model lacks throws, just as a syntax error does,
            // instead of rendering blank.
            Assert.ThrowsAny<Exception>(() => RazorTemplateEngine.RazorParse("Dear @Model.Missing", new TemplateModel()));
        }
    }
}
