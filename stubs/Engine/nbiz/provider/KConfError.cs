// Stands in for the messaging engine's KConfError (the maker's native component, which can't be had).
// Why a conference call was refused.
namespace nbiz.provider
{
    public enum KConfError
    {
        kConfErrorNotEnoughUsers = 701,
        kConfErrorForbidden = 702,
        kConfErrorConnected = 703,
        kConfErrorConfHost = 704,
    }
}
