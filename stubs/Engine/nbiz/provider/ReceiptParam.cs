// Stands in for the messaging engine's ReceiptParam (the maker's native component, which can't be had).
// A read receipt: the peer uid_ has read this client's messages up to msg_id_.
namespace nbiz.provider
{
    public class ReceiptParam
    {
        public string uid_;
        public string msg_id_;
    }
}
