// Stands in for the messaging engine's TransferTeamParam (the maker's native component, which can't be had).
// The answer to handing a team over to another member.
namespace nbiz.provider
{
    public class TransferTeamParam
    {
        public uint error_;
        public string tid_;
        public string new_owner_;
    }
}
