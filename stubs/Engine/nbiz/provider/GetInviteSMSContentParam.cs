// Stands in for the messaging engine's GetInviteSMSContentParam (the maker's native component, which can't be had).
// The text of the SMS that invites a phone contact to the service.
namespace nbiz.provider
{
    public class GetInviteSMSContentParam
    {
        public int code_;
        public string invite_content_;
    }
}
