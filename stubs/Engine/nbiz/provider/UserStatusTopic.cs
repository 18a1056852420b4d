// Stands in for the messaging engine's UserStatusTopic (the maker's native component, which can't be
// had). Status keys kept in the same profile Property as UserProfileTopic.
namespace nbiz.provider
{
    public enum UserStatusTopic
    {
        StarRatingLevel = 20,
        StarRatingScore = 21,
        BkImage = 22,
        BkImageTag = 23,
    }
}
