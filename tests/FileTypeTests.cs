/*
 * File types are found by extension in any case, but only among the library's types, and
 * the comparer matches types by extension and handles nulls.
 */
using Xunit;

namespace Library.Tests
{
    public class FileTypeTests
    {
        [Theory]
        [InlineData(".MP4", ".mp4")]
        [InlineData(".snagx", ".snagx")]
        [InlineData(".pdf", null)]
        public void FromStringFindsOnlyTheLibraryTypes(string extension, string expected)
        {
            Assert.Equal(expected, FileType.FromString(extension)?.Extension);
        }

        [Fact]
        public void ComparerMatchesExtensionsAndNulls()
        {
            FileTypeComparer.FileTypeExtensionComparer comparer = FileTypeComparer.ExtensionIgnoreCase;

            Assert.True(comparer.Equals(FileType.MP4, FileType.FromString(".Mp4")));
            Assert.False(comparer.Equals(FileType.MP4, FileType.SNAGX));
            Assert.True(comparer.Equals(null, null));
            Assert.False(comparer.Equals(FileType.MP4, null));
            Assert.True(".mp4" == FileType.MP4);
        }
    }
}
