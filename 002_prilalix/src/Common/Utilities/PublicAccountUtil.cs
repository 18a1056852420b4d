/*
 * Extracts an account id from a link's pid query parameter, which is Base64-decoded as UTF-8 and
 * cut at the first '-'. Also builds the path of the bundled default account icon.
 */
using System;
using System.Text;
using Windows.ApplicationModel;

namespace prilalix.Common.Utilities
{
    class PublicAccountUtil
    {
        public static string GetPidFromUri(string url)
        {
            var uri = new Uri(url, UriKind.RelativeOrAbsolute);
            return GetPidFromUri(uri);
        }

        /// <summary>
        /// 根据URI 解析PID
        /// </summary>
        public static string GetPidFromUri(Uri uri)
        {
            string pid = null;
            var urlParams = PAUriUtil.GetQueryParamsFromUri(uri);
            // Returns null when the link has no query or no pid key.
            if (urlParams != null && urlParams.ContainsKey("pid"))
            {
                var base64 = urlParams["pid"];
                pid = GetPidFromBase64(base64);
            }

            return pid;
        }

        public static string GetPidFromBase64(string base64)
        {
            string pid = null;
            byte[] outputb = Convert.FromBase64String(base64);
            string orgStr = Encoding.UTF8.GetString(outputb, 0, outputb.Length);
            // For example, decoded text "123-abc" gives "123", and text without a '-' is returned
            // whole. Invalid Base64 makes Convert.FromBase64String throw FormatException.
            string[] ids = orgStr.Split('-');
            pid = ids[0];

            return pid;
        }

        public static string GetDefaultPublicAccountHeadIcon()
        {
            var path = Package.Current.InstalledLocation.Path;
            var face_path = System.IO.Path.Combine(path, "Assets\\Faces\\default\\pa_big.png");
            return face_path;
        }
    }
}
