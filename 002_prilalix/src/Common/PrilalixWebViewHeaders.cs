/*
 * Holds four read-only string constants: the User-Agent header name and three short key or flag
 * strings.
 */
namespace prilalix.Common
{
    class PrilalixWebViewHeaders
    {
        public static readonly string OpenID = "openid";
        public static readonly string PrilaLixCookie = "yx_cookie";
        public static readonly string UserAgent = "User-Agent";
        public static readonly string PrilaLixUAFlag = "PrilaLix";
    }
}
