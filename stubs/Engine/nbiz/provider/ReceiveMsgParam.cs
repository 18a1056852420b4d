// Stands in for the messaging engine's ReceiveMsgParam (the maker's native component, which can't be had).
// A message that reached this client.
namespace nbiz.provider
{
    public class ReceiveMsgParam
    {
        private readonly Property msg_;
        private readonly bool sync_;
        private readonly bool roaming_;

        public ReceiveMsgParam(Property msg, bool sync, bool roaming)
        {
            msg_ = msg ?? new Property();
            sync_ = sync;
            roaming_ = roaming;
        }

        public Property GetMsgProperty() { return msg_; }

        // sent by this account from another of its clients
        public bool GetBooleanValueSyncMsg() { return sync_; }

        // fetched from the servers' history rather than pushed live
        public bool GetBooleanValueRoamingMsg() { return roaming_; }
    }
}
