/*
 * Why the library store has the status it has.
 */
namespace Library
{
    public enum LibraryStoreStatusDetail
    {
        EnabledFullFeatures,
        EnabledNetwork,
        EnabledSearchUnavailable,
        EnabledBatterySaver
    }
}
