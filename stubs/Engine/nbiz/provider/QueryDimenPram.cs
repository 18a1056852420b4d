// Stands in for the messaging engine's QueryDimenPram (the maker's native component, which can't be
// had). The answer to looking up a scanned QR code.
namespace nbiz.provider
{
    public class QueryDimenPram
    {
        public uint error_;
        public byte type_;
        public string id_ = string.Empty;
        public string url_ = string.Empty;
        public uint channel_;
        public uint client_type_;
        public uint state_;
    }
}
