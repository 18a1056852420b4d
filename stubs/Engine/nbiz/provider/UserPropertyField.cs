// Stands in for the messaging engine's UserPropertyField (the maker's native component, which can't be
// had). The subscriber number (SIN) of a user's profile is its mobile.
namespace nbiz.provider
{
    public enum UserPropertyField
    {
        kUserPropertyFieldSIN = UserProfileTopic.Mobile,
    }
}
