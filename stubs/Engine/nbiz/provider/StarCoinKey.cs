// Stands in for the messaging engine's StarCoinKey (the maker's native component, which can't be had).
// Keys of the star-coin Property (UsersProvider.GetUserStarCoinInfo).
namespace nbiz.provider
{
    public enum StarCoinKey : uint
    {
        kCount = 1,
        kUnread = 2,
    }
}
