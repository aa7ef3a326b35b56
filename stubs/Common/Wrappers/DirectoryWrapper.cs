/*
 * Stand-in for the common utilities' directory wrapper: hands each call to System.IO.Directory.
 */
using System.IO;

namespace SnagitCommonDotNet.Utilities.Wrappers
{
    public class DirectoryWrapper : IDirectory
    {
        public bool Exists(string path)
        {
            return System.IO.Directory.Exists(path);
        }

        public string[] GetFiles(string path, string searchPattern, SearchOption searchOption)
        {
            return System.IO.Directory.GetFiles(path, searchPattern, searchOption);
        }
    }
}
