/*
 * Builds a Windows Search SQL condition matching files with any of the given file types.
 */
using System.Linq;

namespace Library.WindowsSearch
{
    internal sealed class MediaTypeSearchCriteria : ISearchCriteria
    {
        private readonly FileType[] _fileTypes;

        public MediaTypeSearchCriteria(FileType[] fileTypes)
        {
            _fileTypes = fileTypes;
        }

        public string GetWhereSql()
        {
            return "(" + string.Join(" OR ", _fileTypes.Select(fileType => "SYSTEM.FILEEXTENSION = " + WindowsSearchSqlHelper.SqlString(fileType.Extension))) + ")";
        }
    }
}
