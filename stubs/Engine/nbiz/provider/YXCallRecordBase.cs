// Stands in for the messaging engine's record of one call as YXCallRecord.GetRecordBase hands it out
// (the maker's native component, which can't be had): when (seconds since 1970), how long (seconds),
// whether it connected, whether the user called, its serial and kind.
namespace nbiz.provider
{
    public class YXCallRecordBase
    {
        public uint call_date_;
        public int duration_;
        public bool is_connected_;
        public bool is_sender_;
        public int serial_;
        public YxCallType call_type_;
    }
}
