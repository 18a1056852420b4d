// Stands in for the messaging engine's MobileType (the maker's native component, which can't be had).
// Binding a mobile number to the account, or removing it.

namespace nbiz.provider
{
    public enum MobileType
    {
        MOBILE_BIND = 0,
        MOBILE_UNBIND = 1,
    }
}
