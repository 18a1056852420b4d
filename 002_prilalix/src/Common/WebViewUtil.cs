/*
 * Builds the headers for WebView requests. When a uid exists, it adds one header with the base64
 * of the uid and a cookie header holding a DES-encrypted, base64-encoded form of it. It then
 * appends the user agent from UserAgentHelper. That await may wait for a WebView probe on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Windows.Web.Http;
using nbiz.provider;
using prilalix.Service.Helpers;

namespace prilalix.Common
{
    internal class WebViewUtil
    {
        public static async Task SetDefaultWebViewHeaders(HttpRequestMessage requestHeadMessage)
        {
            var headers = GetOpenIDHeader();
            //设置默认的WebView的Header信息
            foreach (var header in headers)
            {
                requestHeadMessage.Headers.Append(header.Key, header.Value);
            }
            //设置UserAgent
            var ua = await UserAgentHelper.GetPrilalixUserAgent();
            requestHeadMessage.Headers.UserAgent.ParseAdd(ua);
        }

        public static IDictionary<string, string> GetOpenIDHeader()
        {
            var headers = new Dictionary<string, string>();
            // With no uid the dictionary stays empty, so SetDefaultWebViewHeaders adds only the
            // user agent.
            string openId = PrilalixCoreProvider.GetUid();
            if (!string.IsNullOrEmpty(openId))
            {
                //Webview的OpenID附加方式特殊性，需要预先base64编码
                var bytes = Encoding.UTF8.GetBytes(openId);
                var openIDBase64 = Convert.ToBase64String(bytes);
                headers[PrilalixWebViewHeaders.OpenID] = openIDBase64;

                //计算Cookie
                var openIDDES = ToolProvider.DESEncrypt(openIDBase64, SnsHelper.DesKey());
                var openIDyyData = "";
                if (openIDDES != null)
                {
                    openIDyyData = Convert.ToBase64String(openIDDES.ToArray());
                    headers[PrilalixWebViewHeaders.PrilaLixCookie] = openIDyyData;
                }
            }
            return headers;
        }
    }
}
