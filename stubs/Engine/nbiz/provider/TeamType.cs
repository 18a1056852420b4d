// Stands in for the messaging engine's TeamType (the maker's native component, which can't be had).
// The kind of a team. The first five members and values are those the XAML type info lists; the
// others are the group kinds the callers tell apart (a plain group is the default kind).
namespace nbiz.provider
{
    public enum TeamType
    {
        kTeamTypeDefault = 0,
        kTeamTypeGame = 1,
        kTeamTypePA = 2,
        kTeamTypeSupser = 3,
        kTeamTypeEcp = 4,
        Discuss = 5,
        Advanced = 6,
        Private = 7,

        Normal = kTeamTypeDefault,
    }
}
