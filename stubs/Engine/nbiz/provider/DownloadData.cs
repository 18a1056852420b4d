// Stands in for the messaging engine's DownloadData (the maker's native component, which can't be
// had). A download the engine asks the app to do: address, where to save it, and the message and
// session it belongs to.
namespace nbiz.provider
{
    public sealed class DownloadData
    {
        private readonly string url_;
        private readonly string file_path_;
        private readonly string msg_id_;
        private readonly string session_id_;

        internal DownloadData(string url, string file_path, string msg_id, string session_id)
        {
            url_ = url ?? string.Empty;
            file_path_ = file_path ?? string.Empty;
            msg_id_ = msg_id ?? string.Empty;
            session_id_ = session_id ?? string.Empty;
        }

        public string GetURL() { return url_; }
        public string GetFilePath() { return file_path_; }
        public string GetMsgID() { return msg_id_; }
        public string GetSessionID() { return session_id_; }
    }
}
