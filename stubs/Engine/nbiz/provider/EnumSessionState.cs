// Stands in for the messaging engine's EnumSessionState (the maker's native component, which can't be had).
// The state a message is saved in (MsgLogProvider.SaveMsgLog): a message made on this client for
// display only (a team tip) is kept as already read.
namespace nbiz.provider
{
    public enum EnumSessionState
    {
        kSessionStateLocal = MsgLogStatus.MsgLogStatus_Read,
    }
}
