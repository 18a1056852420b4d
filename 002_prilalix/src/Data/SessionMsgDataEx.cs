/*
 * Holds extra fields kept alongside a locally added session message: roaming, log type, sync flag
 * and a local media file path.
 */
using nbiz;
using nbiz.provider;

namespace prilalix.Data
{
    /// <summary>
    /// 本地添加的消息
    /// </summary>
    public class SessionMsgDataEx
    {
        public bool is_roaming_;           // 漫游
        public MsgLogType msglog_type_;    // 0正常,1误删除,2双方未加对方为好友仅自己可见
        public bool is_sync_;
        public string local_media_file_;
    }
}
