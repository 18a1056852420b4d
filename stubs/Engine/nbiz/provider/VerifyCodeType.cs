// Stands in for the messaging engine's VerifyCodeType (the maker's native component, which can't be had).
// What a verification code is asked for.
namespace nbiz.provider
{
    public enum VerifyCodeType
    {
        NewDeviceLoginCode = 1,
    }
}
