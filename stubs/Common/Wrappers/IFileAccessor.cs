/*
 * Stand-in for the common utilities' wrapper of the file calls that the library makes.
 */
namespace SnagitCommonDotNet.Utilities.Wrappers
{
    public interface IFileAccessor
    {
        void EditAttributesOfFile(string path, uint attributesToAdd, uint attributesToRemove);
    }
}
