/*
 * The status watcher gives limited functionality for a network folder before the
 * battery saver, full functionality otherwise, and nothing while watching is off; the power status
 * reads the battery saver from the system status flag.
 */
using System;
using Library.WindowsSearch;
using Xunit;

namespace Library.Tests
{
    public class WindowsSearchStatusWatcherTests
    {
        [Theory]
        [InlineData(@"\\server\share", "1", "EnabledLimitedFunctionality EnabledNetwork")]
        [InlineData("/library", "1", "EnabledLimitedFunctionality EnabledBatterySaver")]
        [InlineData("/library", "0", "EnabledFullFunctionality EnabledFullFeatures")]
        public void RefreshGivesTheFirstMatchingStatus(string folder, string systemStatusFlag, string expectedStatus)
        {
            Environment.SetEnvironmentVariable("SYSTEM_STATUS_FLAG", systemStatusFlag);
            LibraryStoreDouble libraryStore = new LibraryStoreDouble { LibraryDirectory = folder };

            new WindowsSearchStatusWatcher(libraryStore, null).Refresh();

            Assert.Equal(new[] { expectedStatus }, libraryStore.StatusChanges);
        }

        [Fact]
        public void RefreshChangesNothingWhileWatchingIsOff()
        {
            LibraryStoreDouble libraryStore = new LibraryStoreDouble { LibraryDirectory = @"\\server\share", EnableStatusWatching = false };

            new WindowsSearchStatusWatcher(libraryStore, null).Refresh();

            Assert.Empty(libraryStore.StatusChanges);
        }

        [Theory]
        [InlineData("1", true)]
        [InlineData("0", false)]
        public void BatterySaverFollowsTheSystemStatusFlag(string systemStatusFlag, bool enabled)
        {
            Environment.SetEnvironmentVariable("SYSTEM_STATUS_FLAG", systemStatusFlag);

            Assert.Equal(enabled, new PowerStatus().BatterySaverModeEnabled);
        }
    }
}
