// Stands in for the messaging engine's Team_CX (the maker's native component, which can't be had).
// A team as TeamProvider.GetTeam hands it out.
namespace nbiz.provider
{
    public class Team_CX
    {
        public string tid_;
        public string name_;
        public bool is_my_team_;
        public bool is_in_addressbook_;
        public bool is_newmsg_notify_;
        public string icon_;
        public int level_;
        public bool membervalid_;
        public bool validflag_;
        // the board (notice) as JSON: body, uid, nick, timetag
        public string board_info_;
    }
}
