// Stands in for the messaging engine's AppVersionInfo (the maker's native component, which can't be had).
// The application's version: a flag ("V" + major.minor) and a number.

namespace nbiz.provider
{
    public class AppVersionInfo
    {
        public string ver_flag_ = string.Empty;
        public uint ver_num_;
    }
}
