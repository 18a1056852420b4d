// Stands in for the messaging engine's LeaveTeamParam (the maker's native component, which can't be had).
// The answer to leaving a team (200 success, 403 the owner must hand the team over first).
namespace nbiz.provider
{
    public class LeaveTeamParam
    {
        public uint error_;
        public string tid_;
    }
}
