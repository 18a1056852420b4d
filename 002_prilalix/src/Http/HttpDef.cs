/*
 * Holds the kind of session an HTTP resource belongs to, and the choice between the GET and POST
 * methods. Get is zero, so it is the default method.
 */
namespace prilalix.Http
{
    public enum yxHttpResourceParentType
    {
        // 没定义
        kParentTypeNotDefined,

        // 双人会话
        kParentTypeSessionDouble,

        // 群组会话
        kParentTypeSessionTeam,

        // 座机会话
        kParentTypeSessionPhone,

        // 约聊会话
        kParentTypeSessionYiliao,

        // 短信会话
        kParentTypeSessionSMS,

        // 公共账号会话
        kParentTypeSessionPublic,
    }

    public enum yxHttpMethod
    {
        Get,

        Post,
    }
}
