/*
 * The library store as its watchers, notifiers and callers use it: its folder and status, the
 * status change and the store-changed notice, and loading its folder from the settings.
 */
namespace Library
{
    public interface ILibraryStore : ILibraryStoreInterop
    {
        LibraryStoreStatus Status { get; }
        string LibraryDirectory { get; }
        bool EnableStatusWatching { get; }
        bool IsMissing { get; }

        void ChangeStatus(LibraryStoreStatus newStatus, LibraryStoreStatusDetail newStatusDetail);
        void NotifyStoreChanged();
        void LoadSettings();
    }
}
