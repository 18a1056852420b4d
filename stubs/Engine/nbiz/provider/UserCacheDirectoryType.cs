// Stands in for the messaging engine's UserCacheDirectoryType (the maker's native component, which
// can't be had). The per-user cache folders; names the callers use for the same folder share its value.
namespace nbiz.provider
{
    public enum UserCacheDirectoryType
    {
        kTemp = 0,
        kCacheImage = 1,
        kCacheThumb = 2,
        kCacheAudio = 3,
        AudioSend = 4,
        TYPE_MSGCACHE = 5,
        TYPE_SHARECACHE = 6,
        File = 7,
        kPhoto = 8,
        Video = 9,
        kMediaDir = 10,
        kDirectoryTypeCache = 11,
        kFriendPersonalImages = 12,
        kStudyApps = 13,
        kTypePublicRoot = 14,

        TEMP = kTemp,
        TempDirectory = kTemp,
        TYPE_IMAGECACHE = kCacheImage,
        ucd_UserImageCache = kCacheImage,
        AudioCacheDir = kCacheAudio,
        Photo = kPhoto,
    }
}
