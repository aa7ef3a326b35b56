/*
 * Stand-in for the common utilities' wrapper of the directory calls that the library makes.
 */
using System.IO;

namespace SnagitCommonDotNet.Utilities.Wrappers
{
    public interface IDirectory
    {
        bool Exists(string path);
        string[] GetFiles(string path, string searchPattern, SearchOption searchOption);
    }
}
