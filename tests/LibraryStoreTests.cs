/*
 * The library store built from the classes the host program joins, with a
 * file accessor that records its edits. Setting the folder indexes it and tells the notifier;
 * the settings load and save the folder; the folder's state gives IsMissing and IsInitialized;
 * the troubleshooter starts.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Library.LibraryLocation;
using Library.WindowsSearch;
using Microsoft.Search.Interop;
using SnagitCommonDotNet.Registry;
using SnagitCommonDotNet.Utilities.Wrappers;
using Xunit;

namespace Library.Tests
{
    public class LibraryStoreTests
    {
        private readonly RegistryConfig _registryConfig = new RegistryConfig();
        private readonly RecordingFileAccessor _fileAccessor = new RecordingFileAccessor();
        private readonly RecordingChangeNotifier _changeNotifier = new RecordingChangeNotifier();
        private readonly LibraryStore _libraryStore;

        public LibraryStoreTests()
        {
            _libraryStore = new LibraryStore(_registryConfig, new DirectoryWrapper(), _fileAccessor, _changeNotifier, new LibraryLocationHandler());
        }

        private static string CreateLibraryFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "library-" + Guid.NewGuid());
            System.IO.Directory.CreateDirectory(Path.Combine(folder, "sub"));
            foreach (string file in new[] { "a.snagx", "b.MP4", "c.txt", Path.Combine("sub", "d.snagx") })
                File.WriteAllText(Path.Combine(folder, file), "");
            return folder;
        }

        private static bool InCrawlScope(string folder)
        {
            return new CSearchManager().GetCatalog(WindowsSearchService.SystemIndexCatalog).GetCrawlScopeManager().IncludedInCrawlScope(folder);
        }

        [Fact]
        public void NewFolderIsIndexedReindexedRecordedAndNotified()
        {
            string folder = CreateLibraryFolder();

            MissingWpf.Ignore(() => _libraryStore.LibraryDirectory = folder);

            Assert.True(InCrawlScope(folder));
            uint notContentIndexed = (uint)FileAttributes.NotContentIndexed;
            Assert.Equal(new[] { "a.snagx +" + notContentIndexed + " -0", "a.snagx +0 -" + notContentIndexed, "b.MP4 +" + notContentIndexed + " -0", "b.MP4 +0 -" + notContentIndexed }, _fileAccessor.Edits.OrderBy(edit => edit.Split(' ')[0]));
            Assert.Equal(folder, _registryConfig.GetValue(StringItem.LibraryLastIndexedFolderPath));
            Assert.Equal(1, _changeNotifier.Calls);
        }

        [Fact]
        public void LastIndexedFolderInAnotherCaseIsIndexedButNotReindexed()
        {
            string folder = CreateLibraryFolder();
            _registryConfig.SetValue(StringItem.LibraryLastIndexedFolderPath, folder.ToUpperInvariant());

            MissingWpf.Ignore(() => _libraryStore.LibraryDirectory = folder);

            Assert.True(InCrawlScope(folder));
            Assert.Empty(_fileAccessor.Edits);
        }

        [Fact]
        public void NetworkFolderIsNeitherIndexedNorReindexed()
        {
            string lastIndexed = _registryConfig.GetValue(StringItem.LibraryLastIndexedFolderPath);

            MissingWpf.Ignore(() => _libraryStore.LibraryDirectory = @"\\server\share\library");

            Assert.False(InCrawlScope(@"\\server\share\library"));
            Assert.Equal(lastIndexed, _registryConfig.GetValue(StringItem.LibraryLastIndexedFolderPath));
            Assert.Equal(1, _changeNotifier.Calls);
        }

        [Fact]
        public void SettingsLoadTheRegistryFolderElseTheDeployedOneAndSaveTheFolder()
        {
            string folder = CreateLibraryFolder();
            try
            {
                _registryConfig.SetValue(StringItem.LibraryFolderPath, "");
                MissingWpf.Ignore(_libraryStore.LoadSettings);
                Assert.Equal(new LibraryLocationHandler().GetDeployedLibraryLocation(), _libraryStore.LibraryDirectory);

                _registryConfig.SetValue(StringItem.LibraryFolderPath, folder);
                MissingWpf.Ignore(_libraryStore.LoadSettings);
                Assert.Equal(folder, _libraryStore.LibraryDirectory);
                Assert.True(InCrawlScope(folder));

                string otherFolder = CreateLibraryFolder();
                MissingWpf.Ignore(() => _libraryStore.LibraryDirectory = otherFolder);
                _libraryStore.SaveSettings();
                Assert.Equal(otherFolder, _registryConfig.GetValue(StringItem.LibraryFolderPath));
            }
            finally
            {
                _registryConfig.SetValue(StringItem.LibraryFolderPath, "");
            }
        }

        [Theory]
        [InlineData(false, false, false, false, false)]
        [InlineData(false, false, true, true, false)]
        [InlineData(true, false, false, true, true)]
        [InlineData(true, false, true, true, false)]
        [InlineData(true, true, false, true, false)]
        public void FolderStateGivesInitializedAndMissing(bool folderSet, bool folderExists, bool moving, bool initialized, bool missing)
        {
            if (folderSet)
            {
                string folder = CreateLibraryFolder();
                MissingWpf.Ignore(() => _libraryStore.LibraryDirectory = folder);
                if (!folderExists)
                    System.IO.Directory.Delete(folder, true);
            }
            _libraryStore.IsMoving = moving;

            Assert.Equal(initialized, _libraryStore.IsInitialized);
            Assert.Equal(missing, _libraryStore.IsMissing);
        }

        [Fact]
        public void TroubleshooterStartsTheSearchDiagnostic()
        {
            File.Delete("msdt.log");

            _libraryStore.RunTroubleshooter();

            for (int i = 0; i < 50 && !File.Exists("msdt.log"); i++)
                Thread.Sleep(100);
            Assert.Contains("-id SearchDiagnostic", File.ReadAllText("msdt.log"));
        }
    }
}
