/*
 * Writes values into Windows Search SQL: a string as a quoted literal with its single quotes
 * doubled, and a time in UTC in the index's date format.
 */
using System;
using System.Globalization;

namespace Library.WindowsSearch
{
    internal static class WindowsSearchSqlHelper
    {
        public static string SqlString(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        public static string ToDateString(DateTime dateTime)
        {
            return dateTime.ToUniversalTime().ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
