/*
 * Builds the header map for PA requests. openid is the current user id as UTF-8 text encoded in
 * Base64. yx_cookie is that openid DES-encrypted with SnsHelper.DesKey() and Base64-encoded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using prilalix.Service.Sns.Protocol;
using prilalix.Service.Helpers;
using prilalix.Data;
using nbiz.provider;

namespace prilalix.Service.Sns.Manager
{
    internal class SnsPAManager
    {
        public static IDictionary<Object, String> GetPaHeaders(long commentid)
        {
            Dictionary<Object, String> dict = new Dictionary<Object, string>();
            string openid = (System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(PrilalixCoreHelper.CurrentUserId())));
            IList<byte> encrypted_bytes = ToolProvider.DESEncrypt(openid, SnsHelper.DesKey());
            string yxcookie = Convert.ToBase64String(encrypted_bytes.ToArray());
            dict["openid"] = openid;
            dict["yx_cookie"] = yxcookie;
            // commentid is added only when it is positive, so commentid 0 yields just openid and
            // yx_cookie.
            if (commentid > 0)
            {
                dict["commentid"] = commentid.ToString();
            }
            return dict;
        }
    }
}
