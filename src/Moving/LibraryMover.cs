/*
 * Moves the library folder; the container builds it for the host program.
 */
namespace Library.Moving
{
    public class LibraryMover : ILibraryMover
    {
    }
}
