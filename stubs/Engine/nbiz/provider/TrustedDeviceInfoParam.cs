// Stands in for the messaging engine's TrustedDeviceInfoParam (the maker's native component, which can't be had).
// The answer to a trusted-device request (list, rename, delete).

namespace nbiz.provider
{
    public class TrustedDeviceInfoParam
    {
        public uint error_code_;
        public string device_id_;
    }
}
