// Stands in for the messaging engine's LogoutType (the maker's native component, which can't be had).
// How a sign-out was asked for.

namespace nbiz.provider
{
    public enum LogoutType
    {
        LOGOUT_TYPE_CLIENT = 0,
        Kickout = 1,
        NoMsgboxInfo = 2,
        kSeverConflictLogout = 3,
    }
}
