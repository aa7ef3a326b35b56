/*
 * Gives the icon of a cloud-synced library; the container builds it for the host program.
 */
namespace Library.UI
{
    public interface ICloudIconProvider
    {
    }
}
