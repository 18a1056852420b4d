// Stands in for the messaging engine's PA_TYPE (the maker's native component, which can't be had).
// The kind of a public account in search results.
namespace nbiz.provider
{
    public enum PA_TYPE
    {
        PA_TYPE_TOP_NORMALUSER = 0,
        PA_TYPE_PUBLIC_ACCOUNT = 1,
    }
}
