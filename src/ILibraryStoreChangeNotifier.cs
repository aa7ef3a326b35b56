/*
 * Told when the library store's directory or status changed, so it can watch the new folder.
 */
namespace Library
{
    public interface ILibraryStoreChangeNotifier
    {
        void StoreDirectoryChanged();
    }
}
