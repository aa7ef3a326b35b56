/*
 * A condition of a Windows Search SQL query, given as the text of its WHERE clause.
 */
namespace Library.WindowsSearch
{
    internal interface ISearchCriteria
    {
        string GetWhereSql();
    }
}
