/*
 * The Windows Search index as the library store's database.
 */
namespace Library.WindowsSearch
{
    public class WindowsSearchDatabase : IDatabase
    {
    }
}
