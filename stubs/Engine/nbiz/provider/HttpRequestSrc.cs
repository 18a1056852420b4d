// Stands in for the messaging engine's HttpRequestSrc (the maker's native component, which can't be
// had). Which part of the engine asked the app to download something.
namespace nbiz.provider
{
    public enum HttpRequestSrc : uint
    {
        kHttpSrcMessage = 0,
        kHttpSrcPhoto = 1,
        kHttpSrcOther = 2,
    }
}
