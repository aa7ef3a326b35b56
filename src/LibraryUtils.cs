/*
 * Classifies files by extension, ignoring case: library files are .snagx, .mp4 and .gif, and
 * restore candidates add .snag to these.
 */
using System.IO;

namespace Library
{
    static class LibraryUtils
    {
        public const string LibraryFolderName = "Snagit";
        public const string UserSettingsLibraryFolderName = "Documents";

        public static bool IsLibraryFile(string filePath)
        {
            // Path.GetExtension keeps the leading dot and returns an empty string for a name
            // without an extension, which matches none of these.
            string extension = Path.GetExtension(filePath);
            return extension.Equals(".snagx", System.StringComparison.InvariantCultureIgnoreCase) || extension.Equals(".mp4", System.StringComparison.InvariantCultureIgnoreCase) || extension.Equals(".gif", System.StringComparison.InvariantCultureIgnoreCase);
        }

        public static bool IsEligibleRestoreFile(string filePath)
        {
            string extension = Path.GetExtension(filePath);
            return IsLibraryFile(filePath) || extension.Equals(".snag", System.StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
