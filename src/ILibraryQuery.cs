/*
 * Marks the library's LibraryQuery service; callers resolve or create it by this interface.
 */
namespace Library
{
    public interface ILibraryQuery
    {
    }
}
