// Stands in for the messaging engine's ReceiveTeamMsgParam (the maker's native component, which can't be had).
// A team message that reached this client.
namespace nbiz.provider
{
    public class ReceiveTeamMsgParam
    {
        private readonly Property msg_;
        private readonly bool sync_;
        private readonly bool roaming_;

        public ReceiveTeamMsgParam(Property msg, bool sync, bool roaming)
        {
            msg_ = msg ?? new Property();
            sync_ = sync;
            roaming_ = roaming;
        }

        public Property GetMsgProperty() { return msg_; }
        public bool GetBooleanValueSyncMsg() { return sync_; }
        public bool GetBooleanValueRoamingMsg() { return roaming_; }
    }
}
