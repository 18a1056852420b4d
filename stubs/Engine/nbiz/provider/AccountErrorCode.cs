// Stands in for the messaging engine's AccountErrorCode (the maker's native component, which can't be
// had). Answer codes of the account requests (fetch and check of verification codes).
namespace nbiz.provider
{
    public enum AccountErrorCode
    {
        Ok = 200,
        FetchVerifyCodeIllegalMobile = 20002,
        FetchVerifyCodeWhenMobileNotExisted = 20003,
    }
}
