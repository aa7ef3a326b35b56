/*
 * The fallback notifier turns a burst of file changes into one store-changed notice while
 * the store has limited functionality, stays silent at full functionality, and takes a missing
 * folder without throwing. The test pumps the dispatcher that runs the notifier's timer, and
 * spaces the changes a little, as Mono's DispatcherTimer.Start is not safe from two threads at once.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Threading;
using Xunit;

namespace Library.Tests
{
    public class LibraryStoreFallbackChangeNotifierTests
    {
        private static void PumpDispatcher(TimeSpan duration)
        {
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherTimer stopTimer = new DispatcherTimer { Interval = duration };
            stopTimer.Tick += (sender, e) =>
            {
                stopTimer.Stop();
                frame.Continue = false;
            };
            stopTimer.Start();
            Dispatcher.PushFrame(frame);
        }

        [Theory]
        [InlineData(LibraryStoreStatus.EnabledLimitedFunctionality, 1)]
        [InlineData(LibraryStoreStatus.EnabledFullFunctionality, 0)]
        public void BurstOfChangesGivesOneNoticeBelowFullFunctionality(LibraryStoreStatus status, int notices)
        {
            string folder = Path.Combine(Path.GetTempPath(), "library-" + Guid.NewGuid());
            System.IO.Directory.CreateDirectory(folder);
            LibraryStoreDouble libraryStore = new LibraryStoreDouble { LibraryDirectory = folder, Status = status };
            using (LibraryStoreFallbackChangeNotifier notifier = new LibraryStoreFallbackChangeNotifier(libraryStore))
            {
                notifier.StoreDirectoryChanged();
                for (int i = 0; i < 5; i++)
                {
                    File.WriteAllText(Path.Combine(folder, i + ".snagx"), "");
                    Thread.Sleep(50);
                }

                PumpDispatcher(TimeSpan.FromSeconds(3));
            }

            Assert.Equal(notices, libraryStore.StoreChangedNotices);
        }

        [Fact]
        public void MissingFolderDoesNotThrow()
        {
            LibraryStoreDouble libraryStore = new LibraryStoreDouble { LibraryDirectory = "/no/such/library" };
            using (LibraryStoreFallbackChangeNotifier notifier = new LibraryStoreFallbackChangeNotifier(libraryStore))
            {
                notifier.StoreDirectoryChanged();
            }
        }
    }
}
