using System;
using System.Globalization;

namespace BLL.Workflow.Helper
{
    public static class DateUtilities
    {
        /// <summary>The date in the Umm al-Qura (Hijri) calendar, as yyyy/MM/dd.</summary>
        public static string ConvertDateToHijri(DateTime date)
        {
            var calendar = new UmAlQuraCalendar();
            return string.Format(CultureInfo.InvariantCulture, "{0:0000}/{1:00}/{2:00}", calendar.GetYear(date), calendar.GetMonth(date), calendar.GetDayOfMonth(date));
        }
    }
}
