// Stands in for the messaging engine's PublicFollowStatusTag (the maker's native component, which can't be had).
// Whether the signed-in user follows a public account (key 0 of its "public_account_list" item). The names the callers use for either state share its value.
namespace nbiz.provider
{
    public enum PublicFollowStatusTag
    {
        NOT_FOLLOW = 0,
        FOLLOWED = 1,

        Unfollowed = NOT_FOLLOW,
        NULL = NOT_FOLLOW,
        Followed = FOLLOWED,
        FOLLOWING = FOLLOWED,
        Subscribed = FOLLOWED,
        PToU_Srv = FOLLOWED,
    }
}
