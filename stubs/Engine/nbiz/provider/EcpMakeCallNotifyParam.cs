// Stands in for the messaging engine's EcpMakeCallNotifyParam (the maker's native component, which can't be had).
// The end of a carrier call: its id and length (seconds).
namespace nbiz.provider
{
    public class EcpMakeCallNotifyParam
    {
        public string conf_id_;
        public int conf_duration_;
    }
}
