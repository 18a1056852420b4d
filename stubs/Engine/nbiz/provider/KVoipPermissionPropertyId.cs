// Stands in for the messaging engine's KVoipPermissionPropertyId (the maker's native component, which can't be had).
// The keys of a call permission request: client version, platform, channel.
namespace nbiz.provider
{
    public enum KVoipPermissionPropertyId
    {
        kVoipPermissionPropertyVersion = 1,
        kVoipPermissionPropertyPlat = 2,
        kVoipPermissionPropertyCh = 3,
    }
}
