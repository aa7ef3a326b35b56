/*
 * The library's LibraryQuery over the Windows Search index, bound to the store that created it.
 */
namespace Library.WindowsSearch
{
    public class LibraryQuery : ILibraryQuery
    {
        private readonly LibraryStore _libraryStore;

        public LibraryQuery(LibraryStore libraryStore)
        {
            _libraryStore = libraryStore;
        }
    }
}
