/*
 * Tells where the library folder lies when no folder has been chosen.
 */
namespace Library.LibraryLocation
{
    public interface ILibraryLocation
    {
        string GetDeployedLibraryLocation();
    }
}
