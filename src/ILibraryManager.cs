/*
 * Marks the library's LibraryManager service; callers resolve or create it by this interface.
 */
namespace Library
{
    public interface ILibraryManager
    {
    }
}
