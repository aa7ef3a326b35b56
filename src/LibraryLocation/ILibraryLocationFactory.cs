/*
 * Makes library locations; the container builds it for the host program.
 */
namespace Library.LibraryLocation
{
    public interface ILibraryLocationFactory
    {
    }
}
