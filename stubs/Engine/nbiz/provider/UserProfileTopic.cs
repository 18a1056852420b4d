// Stands in for the messaging engine's UserProfileTopic (the maker's native component, which can't be
// had). Keys of a user's profile Property (the "uinfo" document). Tag 6 is the nickname and tag 8 the
// portrait (UserService and the team helpers react to those tags), 5 the mobile (the feedback contact),
// 13 the privacy bits (SettingService reloads its switches when tag 13 of the user's own profile changes).
namespace nbiz.provider
{
    public enum UserProfileTopic
    {
        UserId = 1,
        YxId = 2,
        EcpId = 3,
        Signature = 4,
        Mobile = 5,
        Nickname = 6,
        Gender = 7,
        Portrait = 8,
        City = 9,
        SocialAddr = 10,
        Structure = 11,
        CloudConfig = 12,
        Bits = 13,
    }
}
