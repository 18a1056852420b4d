// Stands in for the messaging engine's ShareType (the maker's native component, which can't be had).
// The "type" of a share message's body: a link, an image, a plain audio, a file.
namespace nbiz.provider
{
    public enum ShareType
    {
        kShareTypeLink = 0,
        kShareTypeImage = 1,
        kShareTypePlainAudio = 2,
        kShareTypeFile = 3,
    }
}
