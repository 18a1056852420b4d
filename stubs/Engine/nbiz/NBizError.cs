// Stands in for the messaging engine's NBizError (the maker's native component, which can't be had).
// Answer codes the sign-in and account requests report (compared against int and uint codes).
namespace nbiz
{
    public static class NBizError
    {
        public const int OK = 200;
        public const int NOT_VERIFIED = 401;
        public const int TIMEOUT = 408;
        public const int INVALID_MOBILE_CODE = 20002;
        public const int USER_NOT_EXIST_CODE = 20003;
    }
}
