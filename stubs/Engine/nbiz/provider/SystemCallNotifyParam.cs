// Stands in for the messaging engine's SystemCallNotifyParam (the maker's native component, which can't be had).
// A notice that the phone's own call (a GSM call) started or ended.
namespace nbiz.provider
{
    public class SystemCallNotifyParam
    {
        public bool in_call_;
        public string number_;
    }
}
