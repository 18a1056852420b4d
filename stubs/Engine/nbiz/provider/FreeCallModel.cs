// Stands in for the messaging engine's FreeCallModel (the maker's native component, which can't be
// had). A free call between two users: the other user, how it ended, the call's channel.
namespace nbiz.provider
{
    public class FreeCallModel : YXCallRecord
    {
        private readonly string uid_;
        private readonly YXCallConnectType connect_type_;
        private readonly long channel_id_;

        public FreeCallModel(YXCallRecordBase record, string uid, YXCallConnectType connect_type, long channel_id)
            : base(record)
        {
            uid_ = uid ?? string.Empty;
            connect_type_ = connect_type;
            channel_id_ = channel_id;
        }

        public string GetUserId() { return uid_; }
        public YXCallConnectType GetConnectType() { return connect_type_; }
        public long GetChanelId() { return channel_id_; }

        internal override string Counterpart()
        {
            return "free:" + uid_;
        }
    }
}
