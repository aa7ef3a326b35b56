/*
 * A change notifier that counts how often it was told that the store's directory changed.
 */
namespace Library.Tests
{
    public class RecordingChangeNotifier : ILibraryStoreChangeNotifier
    {
        public int Calls { get; private set; }

        public void StoreDirectoryChanged()
        {
            Calls++;
        }
    }
}
