/*
 * Stand-in for the common utilities' path helpers: a UNC path, "\\server\share" or
 * "//server/share", is a network path.
 */
namespace SnagitCommonDotNet.Utilities
{
    public static class Directory
    {
        public static bool PathIsNetworkPath(string path)
        {
            return path != null && (path.StartsWith(@"\\") || path.StartsWith("//"));
        }
    }
}
