// Stands in for the messaging engine's NBizNetErrorCode (the maker's native component, which can't be had).
// The engine's own network answer codes: no answer in time.
namespace nbiz.provider
{
    public enum NBizNetErrorCode
    {
        kRequestTimeout = 408,
    }
}
