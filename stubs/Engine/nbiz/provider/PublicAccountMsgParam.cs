// Stands in for the messaging engine's PublicAccountMsgParam (the maker's native component, which can't be had).
// A message from a public account.
namespace nbiz.provider
{
    public class PublicAccountMsgParam
    {
        private readonly Property msg_;

        public PublicAccountMsgParam(Property msg)
        {
            msg_ = msg ?? new Property();
        }

        public Property GetMessage() { return msg_; }
    }
}
