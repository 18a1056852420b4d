// Stands in for the messaging engine's TableUinfo (the maker's native component, which can't be had).
// Field tags reported when a user's profile document changes.
namespace nbiz.provider
{
    public enum TableUinfo
    {
        kFieldPhotoId = UserProfileTopic.Portrait,
    }
}
