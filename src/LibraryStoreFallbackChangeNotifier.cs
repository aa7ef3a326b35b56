/*
 * Watches the library folder with a FileSystemWatcher and turns bursts of file events into single
 * store refresh calls, but only while the store is below full functionality. An event sets a
 * pending flag and starts a dispatcher timer. Either the timer's tick or an event arriving after
 * the maximum wait calls the store's NotifyStoreChanged. The path is set, and events enabled, only
 * when StoreDirectoryChanged is called.
 */
using System;
using System.IO;
using System.Windows.Threading;

namespace Library
{
    /// <summary>
    /// Implements an ILibraryStoreChangeNotifier using FileSystemWatcher as a fallback.  It only reports changes while the Library store
    /// is not running with full functionality.
    ///
    /// Change notifications are coalesced:
    /// 1) A short timer (750ms) restarts itself each time a new file change notification is received.  If a rapid series
    /// of change notification arrive, eventually a refresh notification is fired after 750ms from the last notification.
    /// 2) If changes keep arriving, a refresh is fired anyway once 10 secs have passed since the first pending change.  This deals with
    /// a scenario where files are constantly coming/going and would otherwise prevent the timer from ever firing.
    /// </summary>
    public class LibraryStoreFallbackChangeNotifier : ILibraryStoreChangeNotifier, IDisposable
    {
        private readonly ILibraryStore _libraryStore;
        private bool _pendingUpdate;
        /// <summary>
        /// Holds when the current pending burst began, or after a refresh, when that refresh ran;
        /// the maximum-wait check measures from this time.
        /// </summary>
        private DateTime _lastUpdateTime;
        private TimeSpan TimerNotifierDelay = TimeSpan.FromMilliseconds(750);      // Slow enough to catch burst period of change events, fast enough to update realtime
        private TimeSpan TimerNotifierMaxTimeout = TimeSpan.FromMilliseconds(10000);     // Make sure a refresh counter doesn't just keep resetting, after some point just refresh
        /// <summary>
        /// A DispatcherTimer is tied to the dispatcher of the thread that constructs it, and its
        /// Tick runs there.
        /// </summary>
        private DispatcherTimer _timerFileChanged = new DispatcherTimer();
        private FileSystemWatcher _fileSystemWatcher;

        public LibraryStoreFallbackChangeNotifier(ILibraryStore libraryStore)
        {
            _libraryStore = libraryStore;

            // Initialize the file system watcher, but don't set the path here; it is set in StoreDirectoryChanged
            _fileSystemWatcher = new FileSystemWatcher();
            _fileSystemWatcher.Changed += _fileSystemWatcher_ItemChanged;
            _fileSystemWatcher.Created += _fileSystemWatcher_ItemChanged;
            _fileSystemWatcher.Deleted += _fileSystemWatcher_ItemChanged;
            _fileSystemWatcher.Renamed += _fileSystemWatcher_ItemChanged;
            _fileSystemWatcher.NotifyFilter = NotifyFilters.DirectoryName | NotifyFilters.FileName | NotifyFilters.LastWrite;
            _fileSystemWatcher.Filter = "*.*";

            _timerFileChanged.Interval = TimerNotifierDelay;
            _timerFileChanged.Tick += _timerFileChanged_Tick;
        }

        /// <summary>
        /// Clears the pending flag and records the time before calling the store, which raises
        /// LibraryStoreChanged with DirectoryChanged false on the application dispatcher.
        /// </summary>
        private void NotifyStoreChanged()
        {
            _pendingUpdate = false;
            _lastUpdateTime = DateTime.Now;
            _libraryStore.NotifyStoreChanged();
        }

        private void _fileSystemWatcher_ItemChanged(object sender, FileSystemEventArgs e)
        {
            // Events are dropped entirely while the store reports full functionality, and the
            // pending state is not touched.
            if (_libraryStore.Status == LibraryStoreStatus.EnabledFullFunctionality)
                return;

            DateTime now = DateTime.Now;
            // A pending burst older than ten seconds is flushed at once by the event itself,
            // without waiting for the timer.
            if (_pendingUpdate && now - _lastUpdateTime > TimerNotifierMaxTimeout)
            {
                NotifyStoreChanged();
                return;
            }

            if (!_pendingUpdate)
            {
                _pendingUpdate = true;
                _lastUpdateTime = now;
            }
            // Start alone leaves a running timer as it is; stopping first restarts the delay.
            _timerFileChanged.Stop();
            _timerFileChanged.Start();
        }

        private void _timerFileChanged_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each tick one-shot; the timer runs again only when a later
            // event starts it.
            _timerFileChanged.Stop();
            NotifyStoreChanged();
        }

        public void StoreDirectoryChanged()
        {
            try
            {
                // Turning watching off before changing the path means a failed switch leaves no
                // folder watched instead of the previous one.
                _fileSystemWatcher.EnableRaisingEvents = false;

                _fileSystemWatcher.Path = _libraryStore.LibraryDirectory;
                _fileSystemWatcher.EnableRaisingEvents = true;
            }
            catch (Exception)
            {
                // Empty or missing directories throw an exception; watching then stays off
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the watcher holds a disposable resource here.
            if (disposing)
            {
                _fileSystemWatcher.Dispose();
            }
        }
    }
}
