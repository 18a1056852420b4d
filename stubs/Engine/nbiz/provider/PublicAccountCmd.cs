// Stands in for the messaging engine's PublicAccountCmd (the maker's native component, which can't be had).
// The cid_ of a follow answer (the same values as TagProtocolCmd).
namespace nbiz.provider
{
    public enum PublicAccountCmd
    {
        CMD_FOLLOW_PA = TagProtocolCmd.TAG_PUB_SUBSCRIBE_RSP,
        CMD_CANCEL_PA = TagProtocolCmd.TAG_PUB_UPDATE_REQ,
    }
}
