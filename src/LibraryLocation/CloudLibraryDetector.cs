/*
 * Tells whether the library folder lies in a cloud-synced folder; the container builds it for the host program.
 */
namespace Library.LibraryLocation
{
    public class CloudLibraryDetector : ICloudLibraryDetector
    {
    }
}
