/*
 * Adds folders to the crawl scope of the Windows Search system index as include rules, then
 * saves the scope.
 */
using Microsoft.Search.Interop;

namespace Library.WindowsSearch
{
    public class WindowsSearchCrawlScopeManager : ILibraryStoreCrawlScopeManager
    {
        public void AddFoldersToIndex(string[] folders)
        {
            CSearchCrawlScopeManager crawlScopeManager = new CSearchManager().GetCatalog(WindowsSearchService.SystemIndexCatalog).GetCrawlScopeManager();
            foreach (string folder in folders)
            {
                crawlScopeManager.AddUserScopeRule(folder, 1, 1, 0);
            }
            crawlScopeManager.SaveAll();
        }
    }
}
