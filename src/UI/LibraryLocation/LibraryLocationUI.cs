/*
 * Shows the choice of library folder; the container builds it for the host program.
 */
namespace Library.UI.LibraryLocation
{
    public class LibraryLocationUI : ILibraryLocationUI
    {
    }
}
