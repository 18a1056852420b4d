// Stands in for the messaging engine's PropertyKey (the maker's native component, which can't be had).
// Common keys of a user's profile Property.
namespace nbiz.provider
{
    public enum PropertyKey
    {
        kCommonTelephone = UserProfileTopic.Mobile,
    }
}
