// Stands in for the messaging engine's CreateTeamParam (the maker's native component, which can't be had).
// The answer to creating a team: the result, the new team's id, the users asked in and whether they
// were sent an invitation to confirm instead of being added.
using System.Collections.Generic;

namespace nbiz.provider
{
    public class CreateTeamParam
    {
        private readonly uint error_;
        private readonly string tid_;
        private readonly IList<string> uids_;
        private readonly bool need_verification_;

        public CreateTeamParam(uint error, string tid, IList<string> uids, bool need_verification)
        {
            error_ = error;
            tid_ = tid ?? string.Empty;
            uids_ = uids ?? new List<string>();
            need_verification_ = need_verification;
        }

        public uint GetErrorCode() { return error_; }
        public string GetTid() { return tid_; }
        public IList<string> GetUids() { return uids_; }
        public bool GetIsNeedSendVerification() { return need_verification_; }
    }
}
