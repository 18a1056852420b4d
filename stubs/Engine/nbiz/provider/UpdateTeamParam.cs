// Stands in for the messaging engine's UpdateTeamParam (the maker's native component, which can't be had).
// The answer to a change of a team's name or board (200 success, 403 not allowed, 404 no such team).
namespace nbiz.provider
{
    public class UpdateTeamParam
    {
        public uint error_;
        public string tid_;
    }
}
