/*
 * Keeps the library store's status current: Start begins watching, Refresh checks at once.
 */
namespace Library
{
    public interface ILibraryStoreStatusWatcher
    {
        void Start();
        void Refresh();
    }
}
