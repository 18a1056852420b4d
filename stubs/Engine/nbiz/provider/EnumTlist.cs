// Stands in for the messaging engine's EnumTlist (the maker's native component, which can't be had).
// The keys of a team member's item (document "tlist", item "tid:uid"). TINFOMODIFY holds the member's
// own settings of the team as bits: 1 new-message notices off, 2 saved in the address book.
namespace nbiz.provider
{
    public enum EnumTlist
    {
        TLIST_KEY_STR_TID = 1,
        TLIST_KEY_STR_UID = 2,
        TLIST_KEY_INT_TYPE = 3,
        TLIST_KEY_STR_NICK = 4,
        TLIST_KEY_INT_TINFOMODIFY = 5,
        TLIST_KEY_INT_MUTE_DEADLINE = 6,
        TLIST_KEY_STR_MISC = 7,
        TLIST_KEY_INT_JOINTIME = 8,
    }
}
