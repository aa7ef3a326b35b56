/*
 * The library's TagsQuery over the Windows Search index, bound to the store that created it.
 */
namespace Library.WindowsSearch
{
    public class TagsQuery : ITagsQuery
    {
        private readonly LibraryStore _libraryStore;

        public TagsQuery(LibraryStore libraryStore)
        {
            _libraryStore = libraryStore;
        }
    }
}
