// Stands in for the messaging engine's JoinPATeamParam (the maker's native component, which can't be had).
// The answer to joining a public account's interaction team.
namespace nbiz.provider
{
    public class JoinPATeamParam
    {
        public uint error_;
        public string tid_;
        public string pid_;
    }
}
