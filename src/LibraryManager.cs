/*
 * The library manager that the container shares as one instance.
 */
namespace Library
{
    public class LibraryManager : ILibraryManager
    {
    }
}
