/*
 * A library store for the status watcher and the fallback notifier: its folder, status and
 * watching switch are set by the test, and it records the status changes and store-changed
 * notices that it gets.
 */
using System.Collections.Generic;

namespace Library.Tests
{
    public class LibraryStoreDouble : ILibraryStore
    {
        public LibraryStoreStatus Status { get; set; }
        public string LibraryDirectory { get; set; }
        public bool EnableStatusWatching { get; set; } = true;
        public bool IsMissing => false;
        public List<string> StatusChanges { get; } = new List<string>();
        public int StoreChangedNotices { get; private set; }

        public void ChangeStatus(LibraryStoreStatus newStatus, LibraryStoreStatusDetail newStatusDetail)
        {
            StatusChanges.Add(newStatus + " " + newStatusDetail);
        }

        public void NotifyStoreChanged()
        {
            StoreChangedNotices++;
        }

        public void LoadSettings()
        {
        }
    }
}
