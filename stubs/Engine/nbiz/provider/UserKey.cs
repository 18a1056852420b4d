// Stands in for the messaging engine's UserKey (the maker's native component, which can't be had).
// The same profile keys under the names UsersHelper uses (kSinaId is read as the EcpId).
namespace nbiz.provider
{
    public enum UserKey
    {
        kUid = UserProfileTopic.UserId,
        kYid = UserProfileTopic.YxId,
        kSinaId = UserProfileTopic.EcpId,
        kSignature = UserProfileTopic.Signature,
        kMobile = UserProfileTopic.Mobile,
        kGender = UserProfileTopic.Gender,
        kAvatarId = UserProfileTopic.Portrait,
        kCity = UserProfileTopic.City,
        kSocialAddr = UserProfileTopic.SocialAddr,
        kBits = UserProfileTopic.Bits,
        kConfig = UserProfileTopic.CloudConfig,
        kEmail = UserProfileTopic.Structure,
        kStarRatingLevel = UserStatusTopic.StarRatingLevel,
        kStarRatingScore = UserStatusTopic.StarRatingScore,
        kBackImage = UserStatusTopic.BkImage,
        kBkImageTag = UserStatusTopic.BkImageTag,
    }
}
