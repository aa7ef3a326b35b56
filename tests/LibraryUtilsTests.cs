/*
 * Library files are .snagx, .mp4 and .gif in any case; restore files add .snag.
 */
using Xunit;

namespace Library.Tests
{
    public class LibraryUtilsTests
    {
        [Theory]
        [InlineData("capture.SNAGX", true, true)]
        [InlineData("video.mp4", true, true)]
        [InlineData("anim.Gif", true, true)]
        [InlineData("old.snag", false, true)]
        [InlineData("notes.txt", false, false)]
        [InlineData("noextension", false, false)]
        public void FilesAreClassifiedByExtension(string file, bool libraryFile, bool restoreFile)
        {
            Assert.Equal(libraryFile, LibraryUtils.IsLibraryFile(file));
            Assert.Equal(restoreFile, LibraryUtils.IsEligibleRestoreFile(file));
        }
    }
}
