/*
 * Stand-in for the common utilities' names of the string settings that the library keeps.
 */
namespace SnagitCommonDotNet.Registry
{
    public enum StringItem
    {
        LibraryFolderPath,
        LibraryLastIndexedFolderPath
    }
}
