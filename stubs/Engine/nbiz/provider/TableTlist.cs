// Stands in for the messaging engine's TableTlist (the maker's native component, which can't be had).
// The fields of the team member table as change tags: the member's card name (profile) changed.
namespace nbiz.provider
{
    public enum TableTlist
    {
        kFieldProfileHotTag = EnumTlist.TLIST_KEY_STR_NICK,
    }
}
