/*
 * Adds folders to the crawl scope of the search index.
 */
namespace Library
{
    public interface ILibraryStoreCrawlScopeManager
    {
        void AddFoldersToIndex(string[] folders);
    }
}
