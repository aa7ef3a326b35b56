/*
 * Stand-in for the common utilities' file wrapper: adds and then removes the given attribute
 * bits of a file through File.GetAttributes and File.SetAttributes.
 */
using System.IO;

namespace SnagitCommonDotNet.Utilities.Wrappers
{
    public class FileAccessor : IFileAccessor
    {
        public void EditAttributesOfFile(string path, uint attributesToAdd, uint attributesToRemove)
        {
            uint attributes = (uint)File.GetAttributes(path);
            File.SetAttributes(path, (FileAttributes)((attributes | attributesToAdd) & ~attributesToRemove));
        }
    }
}
