/*
 * Marks the library's MediaTypeQuery service; callers resolve or create it by this interface.
 */
namespace Library
{
    public interface IMediaTypeQuery
    {
    }
}
