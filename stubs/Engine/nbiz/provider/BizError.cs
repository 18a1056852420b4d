// Stands in for the messaging engine's BizError (the maker's native component, which can't be had).
// Answer codes of the contact requests.
namespace nbiz.provider
{
    public enum BizError : uint
    {
        NoError = 200,
        ErrNetwork = 415,
    }
}
