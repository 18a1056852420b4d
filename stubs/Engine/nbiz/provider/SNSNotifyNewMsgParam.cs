// Stands in for the messaging engine's SNSNotifyNewMsgParam (the maker's native component, which can't be had).
// A notice that the feed service has news for the signed-in user (comments, likes): from whom and how many.
namespace nbiz.provider
{
    public class SNSNotifyNewMsgParam
    {
        public string uid_;
        public uint count_;
    }
}
