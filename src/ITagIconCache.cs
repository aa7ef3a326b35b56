/*
 * Marks the library's TagIconCache service; callers resolve or create it by this interface.
 */
namespace Library
{
    public interface ITagIconCache
    {
    }
}
