// Stands in for the messaging engine's TrustProp (the maker's native component, which can't be had).
// Keys of a trusted-device Property (AuthProvider.GetTrustedDeviceList); client type 52 is Windows
// Phone (TrustedDeviceManageVM).
namespace nbiz.provider
{
    public static class TrustProp
    {
        public const uint userid_ = 1;
        public const uint device_id_ = 2;
        public const uint name_ = 3;
        public const uint os_desc_ = 4;
        public const uint client_type_ = 5;
    }
}
