// Stands in for the messaging engine's PA_TYPE (the maker's native component, which can't be had).
// The kind of a user search result (FindUserParam.type_): 1 is a user (SearchVM opens the user card
// for type 1, FriendAddVM for this name); any other kind is a public account.
namespace nbiz.provider
{
    public enum PA_TYPE
    {
        PA_TYPE_TOP_NORMALUSER = 1,
    }
}
