// Stands in for the messaging engine's PublicAccountURLType (the maker's native component, which can't be had).
// The service's web pages of public accounts (PublicAccountProvider.GetPublicAccountURL).
namespace nbiz.provider
{
    public enum PublicAccountURLType
    {
        CATEGORY = 1,
        PUBLIC_ACCOUNT_GET_IN_CATEGORY = 2,
        SearchPublicAccount = 3,
        GetHisMsg = 4,
    }
}
