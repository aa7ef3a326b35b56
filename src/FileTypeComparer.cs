/*
 * Provides a shared equality comparer that treats two FileType values as equal when their
 * extensions match under a chosen string comparison, here ordinal and ignoring case.
 */
using System;
using System.Collections.Generic;

namespace Library
{
    public static class FileTypeComparer
    {
        private static readonly FileTypeExtensionComparer _extensionIgnoreCase = new FileTypeExtensionComparer(StringComparison.OrdinalIgnoreCase);
        public static FileTypeExtensionComparer ExtensionIgnoreCase => _extensionIgnoreCase;

        public class FileTypeExtensionComparer : IEqualityComparer<FileType>
        {
            private StringComparison _stringComparison;

            public FileTypeExtensionComparer(StringComparison stringComparison)
            {
                _stringComparison = stringComparison;
            }

            public bool Equals(FileType x, FileType y)
            {
                // Two nulls are equal and exactly one null is unequal (the XOR below). Otherwise
                // only the Extension strings are compared, so ".MP4" and ".mp4" match under the
                // ignore-case instance.
                if (ReferenceEquals(x, null) && ReferenceEquals(y, null))
                    return true;

                if (ReferenceEquals(x, null) ^ ReferenceEquals(y, null))
                    return false;

                return x.Extension.Equals(y.Extension, _stringComparison);
            }

            public int GetHashCode(FileType obj)
            {
                return obj.Extension.GetHashCode();
            }
        }
    }
}
