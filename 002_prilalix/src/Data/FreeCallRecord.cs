using nbiz.provider;

namespace prilalix.Data
{
    /// <summary>
    /// A free network call entry; these properties raise no change notification.
    /// </summary>
    public class FreeCallRecord : BaseCallRecord
    {
        /// <summary>
        /// 发往服务端的唯一号码
        /// </summary>
        public string Uid { get; set; }

        /// <summary>
        /// 网络电话的作为被叫方时候的派发唯一id
        /// </summary>
        public long ChannelId { get; set; }

        /// <summary>
        /// UI表现的时候用的，网络电话通话连接时候的，通话方式
        /// </summary>
        public YXCallConnectType YXCallConnectType { get; set; }
    }
}
