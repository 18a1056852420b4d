// Stands in for the messaging engine's PublicAccountAuthType (the maker's native component, which can't be had).
// How a public account is certified.
namespace nbiz.provider
{
    public enum PublicAccountAuthType
    {
        NONE = 0,
        OFFICIAL = 1,
        ENTERPRISE = 2,
    }
}
