/*
 * Carries whether a store change came from switching the library directory.
 */
using System;

namespace Library
{
    public class LibraryStoreChangedEventArgs : EventArgs
    {
        public bool DirectoryChanged { get; set; }
    }
}
