// Stands in for the messaging engine's MsgLogType (the maker's native component, which can't be had).
// The kind of log a message is kept in. The values are those the XAML type info lists (1 chat, 2 team,
// 3 call, 6 public account); callers pass them where a session type is expected
// (MsgLogProvider.SaveMsgLog, DeleteSessionMessage), so each shares the value of its SessionType. A
// voice answer left by phone is kept in the call log. MsgLogType_System is put by the callers as a
// message's content type (MsgLogKeyTypes.EType) of a system tip, so it is the tip-line kind (1000).
namespace nbiz.provider
{
    public enum MsgLogType
    {
        MsgLogType_P2P = SessionType.kSessionTypeDouble,
        MsgLogType_Group = SessionType.kSessionTypeTeam,
        MsgLogType_Voice = SessionType.kSessionTypePhone,
        MsgLogType_PublicAccount = SessionType.kSessionTypePublic,
        MsgLogTypeCard = 15,
        MsgLogType_System = MsgLogContentType.kMsgTypeTips,

        FRIEND_MSGLOG = MsgLogType_P2P,
        kMsgTypeNormalChat = MsgLogType_P2P,
        Team = MsgLogType_Group,
        kMsgTypeGroupChat = MsgLogType_Group,
        PUBLICSESS = MsgLogType_PublicAccount,
        kMsgTypePublic = MsgLogType_PublicAccount,
        kSessionTypeSubscribe = MsgLogType_PublicAccount,
    }
}
