// Stands in for the messaging engine's JoinTeamParam (the maker's native component, which can't be had).
// The answer to joining a team through its QR code link (200 joined, 404 unknown link).
namespace nbiz.provider
{
    public class JoinTeamParam
    {
        public uint error_;
        public string tid_;
    }
}
