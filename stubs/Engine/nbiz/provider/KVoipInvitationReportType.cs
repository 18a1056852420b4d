// Stands in for the messaging engine's KVoipInvitationReportType (the maker's native component, which can't be had).
// What a call report request asks for: the call-activity summary.
namespace nbiz.provider
{
    public enum KVoipInvitationReportType
    {
        kVoipInvitationReportTypeCallAct = 1,
        kVoipInvitationReportTypeGift = 2,
    }
}
