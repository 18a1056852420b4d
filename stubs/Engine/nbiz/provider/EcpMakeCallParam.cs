// Stands in for the messaging engine's EcpMakeCallParam (the maker's native component, which can't be had).
// The answer to a carrier call: the number dialled and the call's id.
namespace nbiz.provider
{
    public class EcpMakeCallParam
    {
        public string full_call_num_;
        public string show_num_;
        public string show_name_;
        public string conf_id_;
        public long channel_id_;
    }
}
