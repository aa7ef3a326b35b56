/*
 * Whether the library store works with all its features or with some of them.
 */
namespace Library
{
    public enum LibraryStoreStatus
    {
        EnabledFullFunctionality,
        EnabledLimitedFunctionality
    }
}
