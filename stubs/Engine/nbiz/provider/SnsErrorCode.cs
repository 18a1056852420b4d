// Stands in for the messaging engine's SnsErrorCode (the maker's native component, which can't be had).
// The answer codes of the feed service.
namespace nbiz.provider
{
    public enum SnsErrorCode
    {
        Succ = 0,
        Failed = 1,
    }
}
