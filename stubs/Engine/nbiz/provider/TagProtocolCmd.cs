// Stands in for the messaging engine's TagProtocolCmd (the maker's native component, which can't be had).
// The cid_ of a public account answer: 4 the follow answer, 5 a follow update (cancel, settings).
namespace nbiz.provider
{
    public enum TagProtocolCmd
    {
        TAG_PUB_SUBSCRIBE_RSP = 4,
        TAG_PUB_UPDATE_REQ = 5,
    }
}
