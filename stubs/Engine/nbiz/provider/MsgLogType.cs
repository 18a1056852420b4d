// Stands in for the messaging engine's MsgLogType (the maker's native component, which can't be had).
// The kind of log a message is kept in. Callers pass these where a session type is expected
// (MsgLogProvider.SaveMsgLog, DeleteSessionMessage), so each shares the value of its SessionType.
namespace nbiz.provider
{
    public enum MsgLogType
    {
        MsgLogType_P2P = SessionType.kSessionTypeDouble,
        MsgLogType_Group = SessionType.kSessionTypeTeam,
        MsgLogType_PublicAccount = SessionType.kSessionTypePublic,
        MsgLogType_System = SessionType.kSessionTypeSys,
        MsgLogType_Voice = 14,
        MsgLogTypeCard = 15,

        FRIEND_MSGLOG = MsgLogType_P2P,
        kMsgTypeNormalChat = MsgLogType_P2P,
        Team = MsgLogType_Group,
        kMsgTypeGroupChat = MsgLogType_Group,
        PUBLICSESS = MsgLogType_PublicAccount,
        kMsgTypePublic = MsgLogType_PublicAccount,
        kSessionTypeSubscribe = MsgLogType_PublicAccount,
    }
}
