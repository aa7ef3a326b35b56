/*
 * Marks the library's TagsQuery service; callers resolve or create it by this interface.
 */
namespace Library
{
    public interface ITagsQuery
    {
    }
}
