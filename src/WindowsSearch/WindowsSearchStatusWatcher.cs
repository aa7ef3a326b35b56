/*
 * Keeps the library store's status current: every 10 seconds, and on each Refresh, it gives the
 * store limited functionality for a network folder, an unreachable search service or the battery
 * saver, in that order, and full functionality otherwise. It does nothing while the store has
 * status watching turned off.
 */
using System;
using System.Windows.Threading;
using Directory = SnagitCommonDotNet.Utilities.Directory;

namespace Library.WindowsSearch
{
    internal class WindowsSearchStatusWatcher : ILibraryStoreStatusWatcher, IDisposable
    {
        private readonly ILibraryStore _libraryStore;
        private readonly PowerStatus _powerStatus;
        private readonly DispatcherTimer _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(10) };

        public WindowsSearchStatusWatcher(ILibraryStore libraryStore, PowerStatus powerStatus)
        {
            _libraryStore = libraryStore;
            _powerStatus = powerStatus ?? new PowerStatus();
            _timer.Tick += (sender, e) => Refresh();
        }

        public void Start()
        {
            _timer.Start();
        }

        public void Refresh()
        {
            if (!_libraryStore.EnableStatusWatching)
                return;

            if (Directory.PathIsNetworkPath(_libraryStore.LibraryDirectory))
                _libraryStore.ChangeStatus(LibraryStoreStatus.EnabledLimitedFunctionality, LibraryStoreStatusDetail.EnabledNetwork);
            else if (!WindowsSearchService.IsRunning)
                _libraryStore.ChangeStatus(LibraryStoreStatus.EnabledLimitedFunctionality, LibraryStoreStatusDetail.EnabledSearchUnavailable);
            else if (_powerStatus.BatterySaverModeEnabled)
                _libraryStore.ChangeStatus(LibraryStoreStatus.EnabledLimitedFunctionality, LibraryStoreStatusDetail.EnabledBatterySaver);
            else
                _libraryStore.ChangeStatus(LibraryStoreStatus.EnabledFullFunctionality, LibraryStoreStatusDetail.EnabledFullFeatures);
        }

        public void Dispose()
        {
            _timer.Stop();
        }
    }
}
