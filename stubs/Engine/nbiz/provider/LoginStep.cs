// Stands in for the messaging engine's LoginStep (the maker's native component, which can't be had).
// The steps a sign-in reports through AuthProvider's callback.

namespace nbiz.provider
{
    public enum LoginStep
    {
        SERVER = 0,
        FINAL = 1,
        PHONE_BOOK = 2,
    }
}
