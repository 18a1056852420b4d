// Stands in for the messaging engine's ErrorCode (the maker's native component, which can't be had).
// Answer codes of sign-up (RegisterCallbackHelper).
namespace nbiz.provider
{
    public enum ErrorCode : uint
    {
        Success = 200,
        ErrorVerifyCode = 20001,
        AccountAlreadyRegistered = 20100,
        OperatorOftenOverRange = 20209,
    }
}
