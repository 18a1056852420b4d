/*
 * Builds StarCoin service URLs and sends the redeem and check requests to them, turning each
 * response into a typed result. Both async requests follow one path. Form parameters go to a URL
 * that carries the current user id, and for redeem also the session id and version. ParseFromJson
 * then reads the body: it is DES-decrypted on HTTP 200 and read as plain UTF-8 otherwise, then
 * parsed as JSON. ParseError maps the "code" field onto StarCoinError. InitData fetches the user's
 * coin balance and starts the manager's update check, and GoStarCoinPage opens the front page in
 * the web viewer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using nbiz.provider;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Http;

namespace prilalix.Service.Helpers
{
    public static class StarCoinHelper
    {
        #region external interface

        public static string AssembleStarCoinUrl()
        {
            string url_with_subpage = ServiceAddressManager.GetProductPageUrl(ServiceAddrType.StarCoin, "FrontPage");
            return url_with_subpage;
        }

        public static string AssembleRedeemProductWithIDUrl()
        {
            string url_with_subpage = ServiceAddressManager.GetUrlWithSubpage(ServiceAddrType.StarCoin, "Post", "Redeem");

            // The redeem URL carries uid, sid and version in its query string, while the check URL
            // below carries only uid.
            string subpage = string.Format("{0}?uid={1}&sid={2}&version={3}", url_with_subpage, PrilalixCoreHelper.CurrentUserId(), PrilalixCoreHelper.SessionId(), PrilalixCoreHelper.YxVersion());
            return subpage;
        }

        public static string AssembleCheckProductWithIDUrl()
        {
            string url_with_subpage = ServiceAddressManager.GetUrlWithSubpage(ServiceAddrType.StarCoin, "Post", "Query");

            string subpage = string.Format("{0}?uid={1}", url_with_subpage, PrilalixCoreHelper.CurrentUserId());
            return subpage;
        }

        #region process interface

        public static void InitData()
        {
            UsersHelper.InvokeGetUserStarCoin();
            var user_service = DataCenter.GetService<UserService>();
            // StarCoinManager can be null, in which case only the balance fetch runs.
            if (user_service.StarCoinManager != null) user_service.StarCoinManager.StartCheckNeedUpdateStarCoin();
        }

        public static void GoStarCoinPage()
        {
            string address = AssembleStarCoinUrl();
            var param = new WebViewerNavigationParam()
            {
                ShowPageTitle = true,
                TargetUrl = address + Utils.GetVersionSuffix()
            };
            NavigationUtil.Navigate(TypeExtensions.GetType("prilalix.Common.Controls.PrilalixWebViewer"), param, null);
        }

        #endregion

        #region async interface

        public static async Task<RedeemProductResult> StartRequestRedeemProductWithID(long goods_id, string check_id, string check_code)
        {
            var parameters = new Dictionary<string, object>();
            parameters["id"] = goods_id;

            // Null check values are sent as empty strings, so the chkid and chkcode keys are
            // always present in the request.
            string chkid = check_id ?? string.Empty;
            string chkcode = check_code ?? string.Empty;
            parameters["chkid"] = chkid;
            parameters["chkcode"] = chkcode;

            string address = AssembleRedeemProductWithIDUrl();

            RedeemProductResult ret = null;
            // Parsing reads response.ContentStream, so it has to happen inside this using block,
            // before the response is disposed.
            using (var response = await YxWebClientHelper.YxWebRequest(parameters, address, null))
            {
                StarCoinError error = StarCoinError.UNKOWN_ERROR;
                IDictionary<string, object> json_value = null;

                error = ParseFromJson(response.StatusCode, response.ContentStream, out json_value);

                // A null dictionary means the body was empty, undecodable or unparsable, so the
                // result carries only the PARAMETERS_ERROR code from ParseFromJson.
                if (json_value == null)
                {
                    ret = new RedeemProductResult(error);
                }
                else
                {
                    Enum.TryParse(json_value["code"].ToString(), out error);
                    // Stays -1 when the server reply has no "id" field.
                    long goods_id_from_server = -1;
                    object goods_id_value;
                    if (json_value.TryGetValue("id", out goods_id_value))
                    {
                        goods_id_from_server = Convert.ToInt64(goods_id_value);
                    }

                    ret = new RedeemProductResult(error, goods_id_from_server, json_value);
                }
            }

            return ret;
        }

        public static async Task<CheckProductResult> StartRequestCheckProductWithID(long goods_id)
        {
            var parameters = new Dictionary<string, object>();
            parameters["id"] = goods_id;
            string address = AssembleCheckProductWithIDUrl();

            CheckProductResult ret = null;
            using (var response = await YxWebClientHelper.YxWebRequest(parameters, address, null))
            {
                StarCoinError error = StarCoinError.UNKOWN_ERROR;
                IDictionary<string, object> json_value = null;
                error = ParseFromJson(response.StatusCode, response.ContentStream, out json_value);
                if (json_value == null)
                {
                    ret = new CheckProductResult(error, null);
                }
                else
                {
                    Enum.TryParse(json_value["code"].ToString(), out error);
                    ret = new CheckProductResult(error, json_value);
                }
            }

            return ret;
        }
        #endregion

        #endregion

        #region request

        /// <summary>
        /// Reads the whole stream into a buffer and decodes it. When the status is OK the buffer is
        /// decrypted with SnsHelper.DesKey, and for any other status it is read as UTF-8 text. The
        /// text is then parsed to a dictionary, and the error code comes from ParseError.
        /// </summary>
        static StarCoinError ParseFromJson(HttpStatusCode code, Stream stream, out IDictionary<string, object> dict)
        {
            var error = StarCoinError.PARAMETERS_ERROR;
            dict = null;
            byte[] des_data = null;

            if (stream != null)
            {
                des_data = new byte[stream.Length];
                var read_count = stream.Read(des_data, 0, (int)stream.Length);
                // An empty body leaves des_data null, which skips decoding and ends in
                // PARAMETERS_ERROR.
                if (read_count <= 0)
                {
                    des_data = null;
                }
            }

            if (des_data != null)
            {
                try
                {
                    string content = null;
                    if (code != HttpStatusCode.OK)
                    {
                        content = Encoding.UTF8.GetString(des_data, 0, des_data.Length);
                    }
                    else
                    {
                        content = ToolProvider.DESDecrypt(des_data.ToList(), SnsHelper.DesKey());
                    }

                    // A whitespace-only body leaves dict null instead of being handed to the JSON
                    // parser.
                    if (!string.IsNullOrWhiteSpace(content))
                    {
                        dict = Json.JsonParser.FromJson(content);
                    }
                }
                catch (Exception e)
                {
                    string info = e.Message;
                    dict = null;
                }
            }

            error = ParseError(dict);

            return error;
        }

        /// <summary>
        /// Maps a parsed reply to StarCoinError. A null dictionary or a missing "code" gives
        /// PARAMETERS_ERROR, and a code that cannot be parsed gives UNKOWN_ERROR.
        /// </summary>
        static StarCoinError ParseError(IDictionary<string, object> dict)
        {
            if (dict == null)
            {
                return StarCoinError.PARAMETERS_ERROR;
            }

            StarCoinError ret = StarCoinError.PARAMETERS_ERROR;
            object error_code = null;
            dict.TryGetValue("code", out error_code);
            if (error_code != null)
            {
                // Enum.TryParse accepts a member name or a numeric string. For example,
                // "PARAMETERS_ERROR" maps to that member, while text that matches no name fails
                // and falls back to UNKOWN_ERROR.
                if (!Enum.TryParse(Convert.ToString(error_code), out ret))
                {
                    ret = StarCoinError.UNKOWN_ERROR;
                }
            }

            return ret;
        }

        #endregion
    }
}
