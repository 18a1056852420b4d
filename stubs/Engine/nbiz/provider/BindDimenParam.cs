// Stands in for the messaging engine's BindDimenParam (the maker's native component, which can't be had).
// The answer to binding (or unbinding) a QR code sign-in.

namespace nbiz.provider
{
    public class BindDimenParam
    {
        public int error_code_;
        public string dimen_url_;
    }
}
