// Stands in for the messaging engine's KVoipConfigPropertyId (the maker's native component, which can't be had).
// The keys of the call account settings (VoipProvider.GetVoipConfig).
namespace nbiz.provider
{
    public enum KVoipConfigPropertyId
    {
        kVoipConfigPropUserName = 1,
        kVoipConfigPropUserPassword = 2,
    }
}
