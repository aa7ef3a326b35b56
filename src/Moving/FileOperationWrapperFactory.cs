/*
 * Makes the file operations that a library move runs; the container builds it for the host program.
 */
namespace Library.Moving
{
    public class FileOperationWrapperFactory : IFileOperationWrapperFactory
    {
    }
}
