/*
 * Marks the library's Database service; callers resolve or create it by this interface.
 */
namespace Library
{
    public interface IDatabase
    {
    }
}
