// Stands in for the messaging engine's EnumTInfo (the maker's native component, which can't be had).
// The keys of a team's info item (document "tinfo"). 1, 2 and 12 are read as raw keys by the callers
// (Team.Create, the board and rename requests).
namespace nbiz.provider
{
    public enum EnumTInfo
    {
        TINFO_KEY_STR_TID = 1,
        TINFO_KEY_STR_NAME = 2,
        TINFO_KEY_STR_CREATOR = 3,
        TINFO_KEY_INT_TYPE = 4,
        TINFO_KEY_INT_LEVEL = 5,
        TINFO_KEY_STR_ICON = 6,
        TINFO_KEY_INT_CREATETIME = 7,
        TINFO_KEY_INT_MUTE = 8,
        TINFO_KEY_INT_TOTAL = 9,
        TINFO_KEY_INT_FILLED = 10,
        TINFO_KEY_STR_ABBR = 11,
        TINFO_KEY_STR_INFO = 12,
        TINFO_KEY_INT_VALIDFLAG = 13,
    }
}
