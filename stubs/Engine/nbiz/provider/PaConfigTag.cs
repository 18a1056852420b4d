// Stands in for the messaging engine's PaConfigTag (the maker's native component, which can't be had).
// The follower's own settings of a public account (config bits): reminders off, messages off, friends shared, location shared.
namespace nbiz.provider
{
    public enum PaConfigTag
    {
        kUser_Config_Account_Msg_Remind_Bit = 1,
        kUser_Config_Account_Msg_Tips_Bit = 2,
        kUser_Config_Account_Friend_Bit = 4,
        kUser_Config_Account_Location_Bit = 8,
    }
}
