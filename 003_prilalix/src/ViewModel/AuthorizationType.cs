/*
 * Declares two authorization kinds; ProvideLocation is zero, the default value.
 */
namespace prilalix.ViewModel
{
    public enum AuthorizationType
    {
        ProvideLocation,
        ProvideFriendRelationship
    }
}
