// Stands in for the messaging engine's ClientType (the maker's native component, which can't be had).
// The kind of client a message was sent from (the fromclienttype of a message).
namespace nbiz.provider
{
    public enum ClientType
    {
        ClientTypeUnknown = 0,
        ClientTypeAndroid = 1,
        ClientTypeIOS = 2,
        ClientTypeWP = 4,
        ClientTypePCYX = 8,
        ClientTypeWeb = 16,
    }
}
