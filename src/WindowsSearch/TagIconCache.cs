/*
 * The library's TagIconCache over the Windows Search index, bound to the store that created it.
 */
namespace Library.WindowsSearch
{
    public class TagIconCache : ITagIconCache
    {
        private readonly LibraryStore _libraryStore;

        public TagIconCache(LibraryStore libraryStore)
        {
            _libraryStore = libraryStore;
        }
    }
}
