/*
 * Stand-in for the Windows Search interop's catalog manager of the system index: it hands out
 * the catalog's crawl scope manager.
 */
namespace Microsoft.Search.Interop
{
    public class CSearchCatalogManager
    {
        public CSearchCrawlScopeManager GetCrawlScopeManager()
        {
            return new CSearchCrawlScopeManager();
        }
    }
}
