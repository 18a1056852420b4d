// Stands in for the messaging engine's MsgLog (the maker's native component, which can't be had).
// One stored message as MsgLogProvider's queries hand it out: a value, as the callers pass it by ref
// and take default(MsgLog) for "none".
namespace nbiz.provider
{
    public struct MsgLog
    {
        // the session the message is kept in (peer uid, team id, account id)
        public string id_;
        public string msg_from_uid_;
        public string msg_body_;
        public uint msg_content_type_;
        // the client message id
        public string uuid_;
        // seconds since 1970 (UTC)
        public uint msg_time_;
        // the log/session kind it was saved under
        public uint msg_type_;
        // order of storing, ascending
        public long serial_;
        // the media attributes as JSON (filename, md5, uri, size, duration, mimetype, extend, hd)
        public string msg_param_;
        public uint msg_status_;
        public uint msg_sub_status_;
    }
}
