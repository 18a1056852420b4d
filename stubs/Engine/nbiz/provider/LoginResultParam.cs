// Stands in for the messaging engine's LoginResultParam (the maker's native component, which can't be had).
// One step of a sign-in: the step and its answer code (200 success).

namespace nbiz.provider
{
    public class LoginResultParam
    {
        public LoginStep step;
        public int error_code;
    }
}
