// Stands in for the messaging engine's NConst (the maker's native component, which can't be had).
// Answer code constants of the account requests.
namespace nbiz.provider
{
    public static class NConst
    {
        public const uint ERR_SUCCESS = 200;
    }
}
