// Stands in for the messaging engine's ResponseCode (the maker's native component, which can't be had).
// The servers' answer codes. Values are those the callers compare against: 200 success, 403
// forbidden, 404 no such id, 421 verification needed for a plain add, 416 friendship refused,
// 806 team member limit, 815 invitee must confirm (CandidateVM, StartChatVM, SearchVM, TeamHelper).
// FriendRegistration's names are the codes the other callers of the same calls compare: 403 for an
// add with verification that needs a note (FriendAddFromPhoneVM, SessionPageVM, CandidateVM) or a
// note refused, 416 for a note refused by the other side (CandidateVM, SessionPageVM).
namespace nbiz.provider
{
    public enum ResponseCode
    {
        kResponseCodeSuccess = 200,
        RequestForbidden = 403,
        YxIdInvalid = 404,
        kResponseTimeout = 408,
        kResponseCodeFriendshipBan = 416,
        VerifyNeeded = 421,
        kResponseELocked = 423,
        res_team_exceed_team_count_limit = 801,
        res_team_of_tmember_above_limit_failed = 806,
        res_team_memeber_exist = 815,

        OK = kResponseCodeSuccess,
        Success = kResponseCodeSuccess,
        kResponseSuccess = kResponseCodeSuccess,
        successful = kResponseCodeSuccess,
        kResponseCodeUserForbidden = RequestForbidden,
        kResponseCodeAddGoToVerify = VerifyNeeded,
        REQUEST_FRIEND_VERIFICATION = VerifyNeeded,
        ALREADY_FRIEND = RequestForbidden,
        VERIFICATION_HAS_REPLIED = kResponseCodeFriendshipBan,
    }
}
