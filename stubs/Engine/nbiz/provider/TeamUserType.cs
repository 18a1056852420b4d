// Stands in for the messaging engine's TeamUserType (the maker's native component, which can't be had).
// A member's role in a team; a lower value has more rights (TeamMemberOperation compares them).
// Names the callers use for the same role share its value.
namespace nbiz.provider
{
    public enum TeamUserType
    {
        kTeamUserTypeNone = 0,
        kTeamUserTypeOwner = 1,
        kTeamUserTypeAdmin = 2,
        kTeamUserTypeNormal = 3,

        Creator = kTeamUserTypeOwner,
        OWNER = kTeamUserTypeOwner,
        Admin = kTeamUserTypeAdmin,
    }
}
