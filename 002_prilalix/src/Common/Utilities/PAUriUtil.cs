using System;
using System.Collections.Generic;
using System.Linq;
using Windows.ApplicationModel.Core;
using Windows.Data.Json;

namespace prilalix.Common.Utilities
{
    public class NavigationInfo
    {
        public NavigationType Type { get; set; }

        /// <summary>
        /// PraseUri方法对新的PUSH数据格式解析之后得到的Uri Params数据
        /// </summary>
        public Dictionary<string, string> UriParams { get; set; }

    }
    class PAUriUtil
    {
        /// <summary>
        ///  解析URI (包含新的PUSH数据格式)
        /// </summary>
        public static NavigationInfo PraseUri(Uri uri)
        {
            NavigationInfo info = new NavigationInfo();

            // A prilalix link with an unknown host keeps the default Type but still has its query
            // parameters parsed.
            if (uri.Scheme == UriPrefix.Prilalix)
            {
                if (uri.Host == NavigateAction.OpenCard)
                {
                    info.Type = NavigationType.PACard;
                }
                else if (uri.Host == NavigateAction.Unsubscribe)
                {
                    info.Type = NavigationType.PAUnsubscribe;
                }
                else if (uri.Host == NavigateAction.Subscribe)
                {
                    info.Type = NavigationType.PASubscribe;
                }
                info.UriParams = GetQueryParamsFromUri(uri);
            }
            else if (Utils.IsUrl(uri.ToString()))
            {
                info.Type = NavigationType.Normal;
            }
            else
            {
                info.Type = NavigationType.InvalidUri;
            }
            return info;
        }

        /// <summary>
        /// 解析URI
        /// </summary>
        public static NavigationType AnalysisUri(Uri uri)
        {
            // Any link that is not an opencard link reports Normal, including links with other
            // prilalix hosts and links that are not URLs.
            if (uri.Scheme == UriPrefix.Prilalix && uri.Host == "opencard")
            {
                return NavigationType.PACard;
            }
            else
            {
                return NavigationType.Normal;
            }
        }

        /// <summary>
        /// 解析Uri的参数
        /// </summary>
        public static Dictionary<string, string> GetQueryParamsFromUri(Uri uri)
        {
            // Returns null, not an empty dictionary, both when the query is empty and when it has
            // no '?'.
            if (string.IsNullOrEmpty(uri.Query))
            {
                return null;
            }

            Dictionary<string, string> paramsDic = new Dictionary<string, string>();
            int index = 0;

            var query = uri.Query;
            // The character is read before the bounds test, so the index must never reach the end
            // of a query that has no '?'.
            while (query[index] != '?' && index < query.Length)
            {
                ++index;
            }

            if (index < query.Length)
            {
                query = query.Substring(index + 1);
                var strs = query.Split('&');
                foreach (var param in strs)
                {
                    // A pair without an '=' is skipped. A repeated key keeps its last value, and
                    // values are not URL-decoded.
                    index = param.IndexOf('=');
                    if (index < 0)
                    {
                        continue;
                    }
                    string key = param.Substring(0, index);
                    string value = param.Substring(index + 1);

                    paramsDic[key] = value;
                }

                return paramsDic;
            }
            else
            {
                return null;
            }
        }

        public static bool TryGetParamsValueFromUri(string uri, string tag, out string value)
        {
            value = null;
            if (string.IsNullOrEmpty(uri) || !uri.Contains(tag))
            {
                return false;
            }

            // The presence check is case-sensitive but the search is not, and the tag can match
            // inside a longer name. For "a?pid=xy&b=1" with tag "pid", the value is "xy", skipping
            // the '=' after the tag.
            int index = uri.IndexOf(tag, StringComparison.OrdinalIgnoreCase);
            int endIndex = uri.IndexOf("&", index);
            if (endIndex == -1)
            {
                endIndex = uri.Length;
            }

            // A tag without an '=' after it has no value.
            if (endIndex <= index + tag.Length)
            {
                return false;
            }

            value = uri.Substring(index + tag.Length + 1, endIndex - index - tag.Length - 1);
            return true;
        }
    }
}
