/*
 * Restores the library from its files; the container builds it for the host program.
 */
namespace Library.LibraryRestore
{
    public interface ILibraryRestore
    {
    }
}
