// Stands in for the messaging engine's EnumSnsFriendBasicType (the maker's native component, which
// can't be had). The basic relation value UsersProvider.GetFriendBasicType gives; None: no relation.
namespace nbiz.provider
{
    public static class EnumSnsFriendBasicType
    {
        public const uint kSnsFriendBasicTypeNone = 0;
    }
}
