// Stands in for the messaging engine's DownloadResourceResultCallbackParam (the maker's native
// component, which can't be had). The app's report of a download to a file.
namespace nbiz.provider
{
    public class DownloadResourceResultCallbackParam
    {
        public bool is_success_;
        public bool is_user_stop_download_;
        public uint http_from_;
        public string url_ = string.Empty;
        public string message_id_ = string.Empty;
        public string session_id_ = string.Empty;
        public string save_file_path_ = string.Empty;
    }
}
