// Stands in for the messaging engine's TeamCommonParam (the maker's native component, which can't be had).
// The answer to a team request that only reports its result (200 success).
namespace nbiz.provider
{
    public class TeamCommonParam
    {
        public uint error_;
        public string tid_;
    }
}
