/*
 * Defines a fixed set of lowercase file-extension values with a private constructor, so each
 * extension exists as exactly one shared instance and Equals falls back to reference identity.
 */
using System;
using System.Linq;
namespace Library
{
    public sealed class FileType
    {
        public string Extension { get; }

        private FileType(string extension)
        {
            Extension = extension;
        }

        public static FileType FromString(string extensionString)
        {
            // FromString lowercases its input and searches only All, so ".MP4" gives MP4, while
            // ".pdf" or ".docx" give null even though those instances exist.
            extensionString = extensionString.ToLower();

            return All.FirstOrDefault(fileType => fileType.Extension == extensionString);
        }

        public static FileType MP4 { get; } = new FileType(".mp4");

        public static FileType SNAGX { get; } = new FileType(".snagx");

        public static FileType DOCX { get; } = new FileType(".docx");

        public static FileType PDF { get; } = new FileType(".pdf");

        /// <summary>
        /// All is declared after the properties it lists, so static initialization has already
        /// created them.
        /// </summary>
        public static FileType[] All = new[] { MP4, SNAGX };
        public static FileType[] AutoSaveTypes = new[] { MP4, SNAGX };

        public static bool operator ==(string extension, FileType fileType)
        {
            return extension == fileType.Extension;
        }

        public static bool operator !=(string extension, FileType fileType)
        {
            return extension != fileType.Extension;
        }

        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
