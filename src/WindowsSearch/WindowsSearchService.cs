/*
 * Reaches the Windows Search service: whether its system index can be reached, and starting the
 * system's search troubleshooter.
 */
using System;
using System.Diagnostics;
using Microsoft.Search.Interop;

namespace Library.WindowsSearch
{
    public static class WindowsSearchService
    {
        internal const string SystemIndexCatalog = "SystemIndex";

        public static bool IsRunning
        {
            get
            {
                try
                {
                    return new CSearchManager().GetCatalog(SystemIndexCatalog) != null;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static void RunTroubleshooter()
        {
            Process.Start("msdt.exe", "-id SearchDiagnostic");
        }
    }
}
