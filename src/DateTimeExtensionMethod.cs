/*
 * Formats a date as abbreviated month, day and weekday name by adapting the culture's own
 * month-day pattern, so the month and day order follows the culture. The one-argument overload
 * passes the current culture to the other overload. Any failure while formatting falls back to the
 * bare day number.
 */
using System;
using System.Globalization;

namespace Library
{
    internal static class DateTimeExtensionMethod
    {
        /// <summary>
        /// Converts dateTime to an abbreviated long date string using the current culture formatting.
        /// For example: "Apr 12, Wednesday" corresponds to customCultureInfo log date formatting of "MMM dd, dddd".
        /// </summary>
        public static string ToAbbreviatedLongDate(this DateTime dateTime)
        {
            return ToAbbreviatedLongDate(dateTime, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts dateTime to an abbreviated long date string using the provided IFormatProvider.
        /// For example: "Apr 12, Wednesday" corresponds to customCultureInfo log date formatting of "MMM dd, dddd".
        /// </summary>
        public static string ToAbbreviatedLongDate(this DateTime dateTime, IFormatProvider formatProvider)
        {
            try
            {
                // Get the "MonthDayPattern" using the current culture.  This format specifies a month and day with a format
                // such as "MMMM dd" (month and day), "dd MMMM" (day and month), "MMMM, dd" (month, comma, day).
                DateTimeFormatInfo dateTimeFormatInfo = DateTimeFormatInfo.GetInstance(formatProvider);
                // Because the pattern comes from the culture, its order is kept: a pattern of "dd
                // MMMM" becomes "dd MMM, dddd" and yields "12 Apr, Wednesday".
                string monthDayPattern = dateTimeFormatInfo.MonthDayPattern;

                // Replace the month format "MMMM" with the abbreviated month format "MMM".  Also, append ", dddd"
                // to get a long/day name at the end (ie "Apr 12, Wednesday").
                string formatString = monthDayPattern.Replace("MMMM", "MMM") + ", dddd";
                // A pattern without a full "MMMM" token is left as it is and only gains the
                // weekday suffix.
                return dateTime.ToString(formatString, formatProvider);
            }
            catch (Exception)
            {
                // Trivial fallback: just output the day (but not month or weekday name)
                return String.Format("{0}", dateTime.Day);
            }
        }
    }
}
