// Stands in for the messaging engine's DownloadStreamResultCallbackParam (the maker's native
// component, which can't be had). The app's report of a download to memory.
namespace nbiz.provider
{
    public class DownloadStreamResultCallbackParam
    {
        public bool is_success_;
        public bool is_user_stop_download_;
        public uint http_from_;
        public string url_ = string.Empty;
        public string message_id_ = string.Empty;
        public string session_id_ = string.Empty;
    }
}
