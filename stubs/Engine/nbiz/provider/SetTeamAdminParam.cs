// Stands in for the messaging engine's SetTeamAdminParam (the maker's native component, which can't be had).
// The answer to making members admins (is_admin_) or plain members again.
using System.Collections.Generic;

namespace nbiz.provider
{
    public class SetTeamAdminParam
    {
        public uint error_;
        public string tid_;
        public bool is_admin_;
        public IList<string> uids_;
    }
}
