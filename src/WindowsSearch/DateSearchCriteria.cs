/*
 * Builds a Windows Search SQL condition matching library media whose encoded date falls within a
 * given day, month or year, joined with a filter on the library file types.
 */
using System;

namespace Library.WindowsSearch
{
    internal sealed class DateSearchCriteria : ISearchCriteria
    {
        private int? _month;
        private int? _day;
        private int _year;
        private MediaTypeSearchCriteria _allMediaSearchCriteria;

        public DateSearchCriteria(int year, int? month, int? day)
        {
            _year = year;
            _month = month;
            _day = day;
            // The media-type part is built from FileType.All, which holds the MP4 and SNAGX types.
            _allMediaSearchCriteria = new MediaTypeSearchCriteria(FileType.All);
        }

        // Dates are matched as a range (start inclusive, end exclusive) covering the whole day, month or year
        public string GetWhereSql()
        {
            string dateWhere = "";
            DateTime startDate = DateTime.MinValue;
            DateTime endDate = DateTime.MaxValue;
            try
            {
                // The day is used only together with a month; a day without a month falls through
                // to the year branch. For example, month 2 gives the first of February up to the
                // first of March.
                if(_month.HasValue && _day.HasValue)
                {
                    startDate = new DateTime(_year, _month.Value, _day.Value, 0, 0, 0, DateTimeKind.Local);
                    endDate = startDate.AddDays(1);
                }
                else if(_month.HasValue)
                {
                    startDate = new DateTime(_year, _month.Value, 1, 0, 0, 0, DateTimeKind.Local);
                    endDate = startDate.AddMonths(1);
                }
                else
                {
                    startDate = new DateTime(_year, 1, 1, 0, 0, 0, DateTimeKind.Local);
                    endDate = startDate.AddYears(1);
                }
            }
            catch(Exception)
            {
                // A date that does not exist leaves the range empty, so no media matches.
                endDate = startDate;
            }

            // DATEENCODED can be null which breaks == which is why we use < and > instead
            dateWhere = "SYSTEM.MEDIA.DATEENCODED >= " + WindowsSearchSqlHelper.SqlString(WindowsSearchSqlHelper.ToDateString(startDate)) + " AND " +
                "SYSTEM.MEDIA.DATEENCODED < " + WindowsSearchSqlHelper.SqlString(WindowsSearchSqlHelper.ToDateString(endDate));

            return "(" + dateWhere + " AND " + _allMediaSearchCriteria.GetWhereSql() + ")";
        }
    }
}
