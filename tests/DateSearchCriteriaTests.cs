/*
 * The date search covers a day, a month or a year from local midnight, written in UTC and
 * joined with the library's media types; an impossible date matches nothing.
 */
using System;
using System.Globalization;
using Library.WindowsSearch;
using Xunit;

namespace Library.Tests
{
    public class DateSearchCriteriaTests
    {
        private static string Utc(DateTime localTime)
        {
            return localTime.ToUniversalTime().ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        private static string Expected(string start, string end)
        {
            return "(SYSTEM.MEDIA.DATEENCODED >= '" + start + "' AND SYSTEM.MEDIA.DATEENCODED < '" + end + "'"
                + " AND (SYSTEM.FILEEXTENSION = '.mp4' OR SYSTEM.FILEEXTENSION = '.snagx'))";
        }

        [Theory]
        [InlineData(2024, 2, 29, "2024-02-29", "2024-03-01")]
        [InlineData(2024, 2, null, "2024-02-01", "2024-03-01")]
        [InlineData(2024, null, 5, "2024-01-01", "2025-01-01")]
        public void DateRangeIsWrittenInUtcWithTheMediaTypes(int year, int? month, int? day, string start, string end)
        {
            string sql = new DateSearchCriteria(year, month, day).GetWhereSql();

            Assert.Equal(Expected(Utc(DateTime.Parse(start, CultureInfo.InvariantCulture)), Utc(DateTime.Parse(end, CultureInfo.InvariantCulture))), sql);
        }

        [Fact]
        public void ImpossibleDateMatchesNothing()
        {
            string sql = new DateSearchCriteria(2023, 2, 30).GetWhereSql();

            Assert.Equal(Expected(Utc(DateTime.MinValue), Utc(DateTime.MinValue)), sql);
        }
    }
}
