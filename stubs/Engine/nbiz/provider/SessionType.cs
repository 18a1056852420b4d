// Stands in for the messaging engine's SessionType (the maker's native component, which can't be had).
// The first eight members and their values are those the XAML type info lists (1000 a phone contact
// who does not use the service); the other names the callers use are aliases of the same kinds (values
// shared so a session stored under one name is found under the other), or kinds of their own. The
// system session of SessionMsgData's forwarding rule is the subscription (public account) session
// of the same rule in SessionPageVM.
namespace nbiz.provider
{
    public enum SessionType
    {
        kSessionTypeNoDefined = 0,
        kSessionTypeDouble = 1,
        kSessionTypeTeam = 2,
        kSessionTypePhone = 3,
        kSessionTypeYiliao = 4,
        kSessionTypeSMS = 5,
        kSessionTypePublic = 6,
        kSessionTypeLocalNonPrilalix = 1000,
        SessionTypeSystem = 8,
        SessionTypeTeamSystem = 9,
        SessionTypeMySelfServer = 10,
        kSessionTypeTuple = 11,
        kSessionTypeEnterpriseDouble = 12,
        kSessionFreeSMS = 13,

        // two-person chat
        SessionTypeP2P = kSessionTypeDouble,
        kSessionTypeP2P = kSessionTypeDouble,
        P2P = kSessionTypeDouble,
        P2PSession = kSessionTypeDouble,
        PERSON = kSessionTypeDouble,
        SingleChat = kSessionTypeDouble,
        kSingle = kSessionTypeDouble,
        kSessionNormal = kSessionTypeDouble,
        kChat = kSessionTypeDouble,
        SESS_3RD = kSessionTypeDouble,
        AssistantSessioin = kSessionTypeDouble,

        // team (group) chat
        SessionTypeTeam = kSessionTypeTeam,
        kSessionTypeMultiChat = kSessionTypeTeam,
        Group = kSessionTypeTeam,
        GROUP = kSessionTypeTeam,
        TEAM = kSessionTypeTeam,
        Team = kSessionTypeTeam,
        SESS_GROUP = kSessionTypeTeam,
        kSessionTeam = kSessionTypeTeam,

        // fixed-line (telephone) messages and calls
        kCall = kSessionTypePhone,
        SessionCtcPhone = kSessionTypePhone,
        FixedLineSession = kSessionTypePhone,
        kSessionTelMsg = kSessionTypePhone,
        TeleCommitMessage = kSessionTypePhone,

        // SMS
        kSMS = kSessionTypeSMS,
        SessionCtcSms = kSessionTypeSMS,
        FixedLineSmsSession = kSessionTypeSMS,
        kFreeSMS = kSessionFreeSMS,

        // public accounts
        SessionTypeService = kSessionTypePublic,
        kSessionTypeSubscribe = kSessionTypePublic,
        SESS_PA = kSessionTypePublic,
        PaSession = kSessionTypePublic,
        kSessionPublicAccount = kSessionTypePublic,
        kSessionTypeSys = kSessionTypePublic,
    }
}
