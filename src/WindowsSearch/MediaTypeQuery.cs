/*
 * The library's MediaTypeQuery over the Windows Search index, bound to the store that created it.
 */
namespace Library.WindowsSearch
{
    public class MediaTypeQuery : IMediaTypeQuery
    {
        private readonly LibraryStore _libraryStore;

        public MediaTypeQuery(LibraryStore libraryStore)
        {
            _libraryStore = libraryStore;
        }
    }
}
