// Stands in for the messaging engine's PropertySchema (the maker's native component, which can't be had).
// Names of Property keys of the team requests: the board (notice) key of a team's info.
namespace nbiz.provider
{
    public static class PropertySchema
    {
        public enum TeamBoardKey
        {
            kTeamBoardInfo = EnumTInfo.TINFO_KEY_STR_INFO,
        }
    }
}
