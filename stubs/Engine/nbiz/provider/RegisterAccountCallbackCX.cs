// Stands in for the messaging engine's RegisterAccountCallbackCX (the maker's native component, which can't be had).
// The callback that gets the answer to a sign-up.
namespace nbiz.provider
{
    public delegate void RegisterAccountCallbackCX(RegisterParam param);
}
