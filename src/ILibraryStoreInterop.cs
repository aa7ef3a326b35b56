/*
 * The library store as the host program's interop layer sees it; the container maps it to ILibraryStore.
 */
namespace Library
{
    public interface ILibraryStoreInterop
    {
    }
}
