// Stands in for the messaging engine's YxCallCommonNotifyParam (the maker's native component, which can't be had).
// A notice of the call service: its result code and what it is about.
namespace nbiz.provider
{
    public class YxCallCommonNotifyParam
    {
        public int error_code_;
        public int type_;
        public string content_;
    }
}
