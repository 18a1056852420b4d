// Stands in for the messaging engine's LinkErrorCode (the maker's native component, which can't be had).
// Answer codes of setting up the link to the servers.
namespace nbiz.provider
{
    public enum LinkErrorCode
    {
        Success = 200,
    }
}
