// Stands in for the messaging engine's UpdateSessionListParam (the maker's native component, which can't be had).
// What SessionProvider reports when a session's last message changes.
namespace nbiz.provider
{
    public class UpdateSessionListParam
    {
        public string uid_or_tid_;
        public uint session_type_;
        public string uid_from_msg_;
        public string msg_body_;
        public uint msg_content_type_;
        public uint msg_time_;
        public string msg_id_;
        public bool is_sync_msg_;
        public bool is_roaming_msg_;
        public bool is_last_;
    }
}
