// Stands in for the messaging engine's FetchCodeCallbackCX (the maker's native component, which can't be had).
// The callback that gets the answer to a verification-code request.
namespace nbiz.provider
{
    public delegate void FetchCodeCallbackCX(FetchCodeParam param);
}
