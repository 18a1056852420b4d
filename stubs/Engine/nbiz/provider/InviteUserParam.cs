// Stands in for the messaging engine's InviteUserParam (the maker's native component, which can't be had).
// The answer to asking users into a team (200 success, 403 not allowed, 806 member limit, 812 the
// owner barred a user from the team).
using System.Collections.Generic;

namespace nbiz.provider
{
    public class InviteUserParam
    {
        private readonly uint error_;
        private readonly string tid_;
        private readonly IList<string> uids_;

        public InviteUserParam(uint error, string tid, IList<string> uids)
        {
            error_ = error;
            tid_ = tid ?? string.Empty;
            uids_ = uids ?? new List<string>();
        }

        public uint GetError() { return error_; }
        public string GetTid() { return tid_; }
        public IList<string> GetUids() { return uids_; }
    }
}
