// Stands in for the messaging engine's FileTransData (the maker's native component, which can't be
// had). A received or sent file: its MD5, where it is kept (relative to the user's folder) and the
// message body it came with.
namespace nbiz.provider
{
    public class FileTransData
    {
        public string md5_ = string.Empty;
        public string relative_filepath_ = string.Empty;
        public string MsgBody = string.Empty;
    }
}
