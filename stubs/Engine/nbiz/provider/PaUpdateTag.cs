// Stands in for the messaging engine's PaUpdateTag (the maker's native component, which can't be had).
// What a follow-update request changes (PublicAccountProvider.InvokeUpdateFollow), and the type_ of its answer: 1003 the follow cancelled.
namespace nbiz.provider
{
    public enum PaUpdateTag
    {
        MSG_LEBEL = 1001,
        CANCEL_FOLLOW = 1003,

        U_CancelFollow_Rsp = CANCEL_FOLLOW,
        Unsubscrible = CANCEL_FOLLOW,
    }
}
