// Stands in for the messaging engine's YXCallConnectType (the maker's native component, which can't be had).
// How a free call ended.
namespace nbiz.provider
{
    public enum YXCallConnectType
    {
        kConnected = 0,
        kCanceled = 1,
        kBusy = 2,
        kNoAnswer = 3,
    }
}
