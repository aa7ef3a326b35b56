/*
 * Stand-in for the Windows Search interop's search manager: it serves the one catalog that the
 * library asks for, the system index, and refuses any other name.
 */
using System;

namespace Microsoft.Search.Interop
{
    public class CSearchManager
    {
        public CSearchCatalogManager GetCatalog(string catalogName)
        {
            if (catalogName != "SystemIndex")
                throw new ArgumentException("No such catalog: " + catalogName, nameof(catalogName));

            return new CSearchCatalogManager();
        }
    }
}
