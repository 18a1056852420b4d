// Stands in for the messaging engine's TeamCommand (the maker's native component, which can't be had).
// What changed in a team (TeamCommandParam). The names the callers use for the same change share its
// value: a member quitting (KICK), being removed (REMOVE), being asked in (INVITE), the team renamed
// (UPDATE), a member's card name changed (the member's group profile), the board changed.
namespace nbiz.provider
{
    public enum TeamCommand
    {
        INVITE = 1,
        INVITE_ACCEPT = 2,
        APPLY = 3,
        AGREE = 4,
        KICK = 5,
        REMOVE = 6,
        UPDATE = 7,
        DISSOLVE = 8,
        JOINVERIFY = 9,
        U_VER = 10,
        E_JOIN = 11,
        TEAM_COMMAND_MODIFY_MEMBERNICK = 12,
        kTeamCommandChangeNotice = 13,

        TEAM_COMMAND_INVITE_USE = INVITE,
        kTeamCommandRemoveMember = REMOVE,
        TEAM_COMMAND_MODIFY_TEAMNAME = UPDATE,
        tcDeleted = DISSOLVE,
        eTCmdGroupProfile = TEAM_COMMAND_MODIFY_MEMBERNICK,
    }
}
