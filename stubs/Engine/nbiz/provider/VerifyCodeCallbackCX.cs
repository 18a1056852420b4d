// Stands in for the messaging engine's VerifyCodeCallbackCX (the maker's native component, which can't be had).
// The callback that gets the answer to checking a sign-up code.
namespace nbiz.provider
{
    public delegate void VerifyCodeCallbackCX(VerifyCodeParam param);
}
