/*
 * Pairs a message's type with its content object.
 */
using nbiz.provider;

namespace prilalix.Data
{
    public class ForwardedMessage
    {
        public SessionMsgType MessageType { get; set; }
        public object MessageContent { get; set; }
    }
}
