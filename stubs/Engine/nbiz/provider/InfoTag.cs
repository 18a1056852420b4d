// Stands in for the messaging engine's InfoTag (the maker's native component, which can't be had).
// The profile fields a user may change (InvokeUpdateUInfo, GetUserTag); same keys as UserProfileTopic.
namespace nbiz.provider
{
    public enum InfoTag
    {
        SIGNATURE = UserProfileTopic.Signature,
        kPhone = UserProfileTopic.Mobile,
        NAME = UserProfileTopic.Nickname,
        GENDER = UserProfileTopic.Gender,
        ICON = UserProfileTopic.Portrait,
        AREA = UserProfileTopic.City,

        INFO_TAG_portraitURL = ICON,
    }
}
