/*
 * Stand-in for the Windows Search interop's crawl scope manager of the system index. Rules that
 * are added wait in this manager until SaveAll moves them into the catalog's scope, which lives
 * as long as the process; it indexes nothing. A location is in the scope when the saved rule for
 * the deepest folder that holds it is an include rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Search.Interop
{
    public class CSearchCrawlScopeManager
    {
        private static readonly Dictionary<string, bool> _savedRules = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, bool> _pendingRules = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        public void AddUserScopeRule(string url, int include, int overrideChildren, uint followFlags)
        {
            _pendingRules[Normalize(url)] = include != 0;
        }

        public void SaveAll()
        {
            lock (_savedRules)
            {
                foreach (KeyValuePair<string, bool> rule in _pendingRules)
                    _savedRules[rule.Key] = rule.Value;
            }
            _pendingRules.Clear();
        }

        public bool IncludedInCrawlScope(string url)
        {
            string location = Normalize(url);
            lock (_savedRules)
            {
                return _savedRules
                    .Where(rule => location.StartsWith(rule.Key, StringComparison.OrdinalIgnoreCase))
                    .OrderByDescending(rule => rule.Key.Length)
                    .Select(rule => rule.Value)
                    .FirstOrDefault();
            }
        }

        private static string Normalize(string url)
        {
            return url.Replace('\\', '/').TrimEnd('/') + "/";
        }
    }
}
