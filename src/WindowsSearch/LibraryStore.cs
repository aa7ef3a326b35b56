/*
 * Holds the library folder location and status, and keeps the Windows Search index and the change
 * notifiers pointed at that folder. Setting LibraryDirectory drives the work: it adds the folder
 * to the crawl scope, retargets both notifiers, raises LibraryStoreChanged on the UI dispatcher
 * and refreshes the status watcher. LoadSettings and SaveSettings move the path to and from the
 * registry. The Create methods return query objects bound to this store.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Library.LibraryLocation;
using Microsoft.Win32;
using SnagitCommonDotNet.Registry;
using SnagitCommonDotNet.Utilities;
using SnagitCommonDotNet.Utilities.Wrappers;
using TechSmith.DependencyInjection.Dependency;
using Directory = SnagitCommonDotNet.Utilities.Directory;

namespace Library.WindowsSearch
{
    public class LibraryStore : ILibraryStore, ILibraryStoreInterop, IDisposable
    {
        private readonly IRegistryConfig _registryConfig;
        private readonly IDirectory _directory;

        private readonly IFileAccessor _fileAccessor;
        private readonly ILibraryStoreChangeNotifier _libraryStoreChangeNotifier;
        private readonly ILibraryLocation _libraryLocation;
        private readonly ILibraryStoreStatusWatcher _statusWatcher;
        private readonly ILibraryStoreCrawlScopeManager _crawlScopeManager;
        private readonly ILibraryStoreChangeNotifier _fallbackLibraryStoreChangeNotifier;

        /// <summary>
        /// Starts at full functionality, which keeps the fallback notifier silent until
        /// ChangeStatus lowers the status.
        /// </summary>
        public virtual LibraryStoreStatus Status { get; set; } = LibraryStoreStatus.EnabledFullFunctionality;
        public virtual LibraryStoreStatusDetail StatusDetail { get; set; } = LibraryStoreStatusDetail.EnabledFullFeatures;

        /// <summary>
        /// Starts empty, so the store counts as uninitialized until LibraryDirectory is set or a
        /// move is in progress.
        /// </summary>
        private string _libraryDirectory = "";
        public bool EnableStatusWatching { get; set; } = true;
        public bool EnableReindexingOnFolderChange { get; set; } = true;

        public LibraryStore(IRegistryConfig registryConfig, IDirectory directory, IFileAccessor fileAccessor,ILibraryStoreChangeNotifier libraryStoreChangeNotifier, ILibraryLocation libraryLocation)
        {
            _registryConfig = registryConfig;
            _directory = directory;
            _fileAccessor = fileAccessor;
            Database = new WindowsSearchDatabase();
            _libraryStoreChangeNotifier = libraryStoreChangeNotifier;
            _libraryLocation = libraryLocation;
            // The fallback notifier and the status watcher receive this store, so they are built
            // after the injected fields are set. The Create methods are virtual, so a subclass can
            // supply its own.
            _fallbackLibraryStoreChangeNotifier = CreateFallbackChangeNotifier();
            _statusWatcher = CreateLibraryStoreStatusWatcher();
            _crawlScopeManager = CreateLibraryStoreCrawlScopeManager();
            _statusWatcher.Start();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                (_fallbackLibraryStoreChangeNotifier as IDisposable)?.Dispose();
                (_statusWatcher as IDisposable)?.Dispose();
            }
        }

        public event EventHandler<LibraryStoreChangedEventArgs> LibraryStoreChanged;
        public event EventHandler LibraryStoreStatusChanged;

        private void InvokeChangeEvent(LibraryStoreChangedEventArgs eventArgs)
        {
            // Invoke waits until the handlers finish; when there is no current Application, the
            // event is not raised.
            Application.Current?.Dispatcher.Invoke(() =>
            {
                LibraryStoreChanged?.Invoke(this, eventArgs);
            });
        }

        public void ChangeStatus(LibraryStoreStatus newStatus, LibraryStoreStatusDetail newStatusDetail)
        {
            // The old status is compared before it is replaced, so the notifiers are retargeted
            // and LibraryStoreStatusChanged is raised only on a real change; a repeated status is
            // stored without any notice. As in InvokeChangeEvent, nothing is raised when there is
            // no current Application.
            bool statusChanged = Status != newStatus || StatusDetail != newStatusDetail;
            Status = newStatus;
            StatusDetail = newStatusDetail;

            if (statusChanged)
            {
                Application.Current?.Dispatcher.Invoke(() =>
                {
                    // Both notifiers read LibraryDirectory again here, so a folder that could not
                    // be watched earlier gets another try.
                    _libraryStoreChangeNotifier?.StoreDirectoryChanged();
                    _fallbackLibraryStoreChangeNotifier?.StoreDirectoryChanged();
                    LibraryStoreStatusChanged?.Invoke(this, new EventArgs());
                });
            }
        }
        
        public IDatabase Database { get; private set; }

        public string LibraryDirectory
        {
            get
            {
                return _libraryDirectory;
            }

            set
            {
                // Assigning the same path does nothing. Any other value, including an empty one,
                // runs the indexing, retargeting and notifying steps in this order.
                if (_libraryDirectory != value)
                {
                    _libraryDirectory = value;
                    EnsureLibraryIndexed();
                    _libraryStoreChangeNotifier.StoreDirectoryChanged();
                    _fallbackLibraryStoreChangeNotifier?.StoreDirectoryChanged();
                    // Handlers get DirectoryChanged true, which tells a folder switch apart from
                    // the false sent by NotifyStoreChanged for file changes.
                    InvokeChangeEvent(new LibraryStoreChangedEventArgs { DirectoryChanged = true });

                    _statusWatcher?.Refresh();
                }
            }
        }

        public string LibraryTempRestoreDirectory { get; set; }

        public bool IsMoving { get; set; }

        /// <summary>
        /// Missing means a folder is set, no move is running, and the folder does not exist on
        /// disk.
        /// </summary>
        public bool IsMissing => IsInitialized && !IsMoving && !_directory.Exists(LibraryDirectory);

        /// <summary>
        /// A move in progress counts as initialized even while the path is still empty.
        /// </summary>
        public bool IsInitialized => !string.IsNullOrEmpty(LibraryDirectory) || IsMoving;

        public ITagIconCache CreateTagIconCache()
        {
            return new TagIconCache(this);
        }

        public ILibraryQuery CreateLibraryQuery()
        {
            return new LibraryQuery(this);
        }

        public IMediaTypeQuery CreateMediaTypeQuery()
        {
            return new MediaTypeQuery(this);
        }

        public ITagsQuery CreateTagsQuery()
        {
            return new TagsQuery(this);
        }

        public virtual ILibraryStoreChangeNotifier CreateFallbackChangeNotifier()
        {
            return new LibraryStoreFallbackChangeNotifier(this);
        }
        
        public void LoadSettings()
        {
            // A registry value takes precedence; only when it is null or empty is the deployed
            // default location used.
            string libraryDirectory = _registryConfig.GetValue(StringItem.LibraryFolderPath);
            if (string.IsNullOrEmpty(libraryDirectory))
            {
                libraryDirectory = _libraryLocation.GetDeployedLibraryLocation();
            }
            LibraryDirectory = libraryDirectory;
        }

        public void SaveSettings()
        {
            _registryConfig.SetValue(StringItem.LibraryFolderPath, LibraryDirectory);
        }
        
        /// <summary>
        /// Hidden directory where we store the icons.
        /// </summary>
        public string LibraryMetadataDirectory => System.IO.Path.Combine(LibraryDirectory, ".metadata");

        /// <summary>
        /// The fallback notifier calls this for file-level changes; DirectoryChanged false tells
        /// handlers the folder itself is unchanged.
        /// </summary>
        public void NotifyStoreChanged()
        {
            InvokeChangeEvent(new LibraryStoreChangedEventArgs
            {
                DirectoryChanged = false
            });
        }

        /// <summary>
        /// Add/re-add the Library to the index.
        /// </summary>
        private void EnsureLibraryIndexed()
        {
            // Network locations are never added to the index or reindexed, whether detected from
            // the status detail or from the path itself.
            if (StatusDetail == LibraryStoreStatusDetail.EnabledNetwork || Directory.PathIsNetworkPath(_libraryDirectory))
                return;

            // The folder is added to the crawl scope every time, even when it was indexed before;
            // only the forced reindex below is limited to new folders.
            _crawlScopeManager.AddFoldersToIndex(new string[] { _libraryDirectory });

            // We track the last indexed directory in the registry.  If this is a new directory, attempt to force reindexing
            // (so recently added files immediately appear in the Library)
            string lastIndexedLibraryDirectory = _registryConfig.GetValue(StringItem.LibraryLastIndexedFolderPath);
            // The comparison ignores case, so "C:\Lib" and "c:\lib" count as the same folder and
            // skip reindexing.
            if (string.IsNullOrEmpty(_libraryDirectory) || _libraryDirectory.Equals(lastIndexedLibraryDirectory, StringComparison.InvariantCultureIgnoreCase))
                return;

            if (EnableReindexingOnFolderChange)
            {
                // Pick an attribute to remove, and then restore it -- this will force immediate reindexing on the files
                foreach (string file in _directory.GetFiles(_libraryDirectory, "*", System.IO.SearchOption.TopDirectoryOnly).Where(LibraryUtils.IsLibraryFile))
                {
                    // Remove an attribute, then restore it
                    _fileAccessor.EditAttributesOfFile(file, (uint)System.IO.FileAttributes.NotContentIndexed, 0);
                    // Only top-level files with a library extension are touched, not files in
                    // subfolders.
                    _fileAccessor.EditAttributesOfFile(file, 0, (uint)System.IO.FileAttributes.NotContentIndexed);
                }
            }

            // The path is recorded even when reindexing is disabled, so a later switch back to it
            // will not force a reindex.
            _registryConfig.SetValue(StringItem.LibraryLastIndexedFolderPath, _libraryDirectory);
        }

        public virtual ILibraryStoreStatusWatcher CreateLibraryStoreStatusWatcher()
        {
            return new WindowsSearchStatusWatcher(this, null);
        }

        public virtual ILibraryStoreCrawlScopeManager CreateLibraryStoreCrawlScopeManager()
        {
            return new WindowsSearchCrawlScopeManager();
        }

        public void RunTroubleshooter()
        {
            WindowsSearchService.RunTroubleshooter();
        }
    }
}
