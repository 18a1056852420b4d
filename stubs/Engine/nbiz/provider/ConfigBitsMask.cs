// Stands in for the messaging engine's ConfigBitsMask (the maker's native component, which can't be
// had). Bits of an account's privacy settings. A set bit records a restriction (PrivacySettingVM
// stores 1 for "off"); NO_JOIN_TEAM_ALONE set means team invitations need confirming, and
// account_protection_bits set means only trusted devices may sign in.
namespace nbiz.provider
{
    public enum ConfigBitsMask : uint
    {
        SEND_RECEIPT = 0x1,
        ID_CAN_BE_SEARCHED = 0x2,
        PHONE_CAN_BE_SEARCHED = 0x4,
        RECOMMAND_PHONE_FRIEND = 0x8,
        NO_JOIN_TEAM_ALONE = 0x10,
        account_protection_bits = 0x20,
    }
}
