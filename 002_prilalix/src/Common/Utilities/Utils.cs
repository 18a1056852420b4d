/*
 * Static helpers used across the app. They cover regex checks for phone numbers, IDs, passwords
 * and URLs, and dictionary lookups that fall back to the default value. They also convert between
 * DateTime and Unix seconds and format durations with localized resource strings. Further helpers
 * build an upload URL from login and session data and turn an upload response into a download URL,
 * update the app badge, and show a blocking prompt on the UI thread. Each method stands on its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml.Media.Imaging;
using prilalix.Common.Controls;
using Json;
using prilalix.Resources;
using prilalix.Service.Helpers;
using Windows.Data.Xml.Dom;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Xaml.Media;
using nbiz.provider;

namespace prilalix.Common.Utilities
{
    public static class Utils
    {
        /// <summary>
        /// The whole input must be an optional 0086, 086, 86 or 0 prefix, then 1, one of 3, 4, 5, 7
        /// or 8, and nine more digits; e.g. "8613812345678" matches.
        /// </summary>
        public static readonly String MobileRegex = "^((0086)?|(086)?|(86)?|(0)?)1[34578][0-9]{9}$";
        /// <summary>
        /// An optional prefix (country or trunk code plus a 2 or 3 digit area code), then a 7 or 8
        /// digit local number starting with 2 to 8; e.g. "01087654321" is read as "0" + "10" +
        /// "87654321".
        /// </summary>
        public static readonly String TelRegex = "^((00860|0086|086|860|86|0)[0-9]{2,3})?([2-8][0-9]{6,7})$";

        /// <summary>
        /// Not anchored, so it finds URLs inside longer text; a scheme (http, https or ftp) plus a
        /// host with at least one dot, or a host starting with "www", each with an optional port
        /// and path. IsUrl uses an anchored copy.
        /// </summary>
        public const string UrlRegex = "((http[s]{0,1}|ftp)://[a-zA-Z0-9\\.\\-]+\\.([a-zA-Z0-9]+)(:\\d+)?" +
                "(/[a-zA-Z0-9\\.\\-~!@#$%^&*+?:_/=<>]*)?)|(www.[a-zA-Z0-9\\.\\-]+\\.([a-zA-Z0-9]+)" +
                "(:\\d+)?(/[a-zA-Z0-9\\.\\-~!@#$%^&*+?:_/=<>]*)?)";

        /// <summary>
        /// Expanded with Environment.ExpandEnvironmentVariables in PraseUploadResponseString; if no
        /// such variable is set, the text is left unchanged.
        /// </summary>
        public const string kNosHostUrl = "%PRILALIX_NOS_HOST%";
        private static string _verSuffix = null;
        public static bool IsMobileNumber(string input)
        {
            string m = MobileRegex;
            var mregex = new Regex(m);
            return mregex.IsMatch(input);
        }

        public static string MatchMobileNumber(string input)
        {
            string m = MobileRegex;
            Regex mregex = new Regex(m);
            // The pattern is anchored, so the value is either the whole input or an empty string
            // when there is no match.
            Match match = mregex.Match(input);
            return match.Value;
        }

        public static bool IsTelNumber(string input)
        {
            string t = TelRegex;
            var tregex = new Regex(t);
            return tregex.IsMatch(input);
        }

        public static string MatchTelNumber(string input)
        {
            string t = TelRegex;
            Regex tregex = new Regex(t);
            Match match = tregex.Match(input);
            return match.Value;
        }

        public static string FixedNumber(string number)
        {
            // Strips one leading 0086, 086 or 86, trying 0086 first; e.g. "008613812345678"
            // becomes "13812345678". A lone leading 0 is kept.
            string fixeredStr = @"^(0086|086|86)";
            string newStr = Regex.Replace(number, fixeredStr, "");
            return newStr;
        }

        public static bool IsNumber(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return false;
            }

            // Without the ECMAScript option, \d in .NET also matches non-ASCII Unicode digits.
            string r = @"^\d+$";
            
            return Regex.IsMatch(input, r);
        }

        public static string MatchNumber(string input)
        {
            // Removes every character that is not an ASCII digit, e.g. "138-1234" becomes
            // "1381234".
            string pattern = @"[^0-9]";
            string newstr = Regex.Replace(input, pattern, "");
            return newstr;
        }

        public static bool IsNumAndLetter(string input)
        {
            if (input == null)
            {
                return false;
            }

            // One or more ASCII letters or digits and nothing else.
            string m = @"^[A-Za-z0-9]+$";
            Regex mregex = new Regex(m);
            return mregex.IsMatch(input);
        }

        public static bool IsUrl(this string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return false;
            }

            string pattern = "(^(http[s]{0,1}|ftp)://[a-zA-Z0-9\\.\\-]+\\.([a-zA-Z0-9]+)(:\\d+)?" +
                "(/[a-zA-Z0-9\\.\\-~!@#$%^&*+?:_/=<>]*)?$)|(^www.[a-zA-Z0-9\\.\\-]+\\.([a-zA-Z0-9]+)" +
                "(:\\d+)?(/[a-zA-Z0-9\\.\\-~!@#$%^&*+?:_/=<>]*)?$)";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            return regex.IsMatch(input);
        }

        public static TValue TryGetValue<TKey, TValue>(
            this IDictionary<TKey, TValue> dict,
            TKey key)
        {
            // Returns default(TValue) when the dictionary is null or the key is missing, instead
            // of throwing. For string keys the next overload is the more specific one, so C# picks
            // it, and it behaves the same way.
            TValue value = default(TValue);

            if (dict != null)
            {
                dict.TryGetValue(key, out value);
            }

            return value;
        }

        public static T TryGetValue<T>(this IDictionary<string, T> dict, string key)
        {
            T obj = default(T);
            if (dict != null)
            {
                dict.TryGetValue(key, out obj);
            }
            return obj;
        }

        public static DateTime ToDateTime(this uint timetag)
        {
            // The tag is read as seconds since the 1970 epoch; the base DateTime has Unspecified
            // kind, which ToLocalTime treats as UTC. e.g. 86400 is one day after the epoch in UTC,
            // shown in local time.
            Int64 jsONtime = Convert.ToInt64(timetag) * TimeSpan.TicksPerSecond;
            DateTime time = new DateTime(1970, 1, 1);
            DateTime dt = (time + new TimeSpan(jsONtime)).ToLocalTime();
            return dt;
        }

        public static int ToTicks(this DateTime dt)
        {
            // ToUniversalTime treats an Unspecified kind as local time. Convert.ToInt32 rounds
            // fractional seconds to the nearest value and throws OverflowException for instants
            // more than int.MaxValue seconds from the epoch.
            TimeSpan ts = dt.ToUniversalTime() - new DateTime(1970, 1, 1);
            int time = Convert.ToInt32(ts.TotalSeconds);
            return time;
        }

        /// <summary>
        /// 转换秒数
        /// </summary>
        /// <param name="seconds"></param>
        /// <param name="extended"></param>
        /// <returns></returns>
        public static string SecondsToTime(int seconds, bool extended)
        {
            // e.g. 3725 gives hours 1, minutes 2 and seconds 5, so the hour format is used; below
            // 3600 the minute format gets the minutes and seconds only. extended selects the
            // alternative resource string.
            int hours = seconds / 3600;
            int minutes = (seconds - (hours * 3600)) / 60;
            int seconds_in_min = (seconds - (hours * 3600)) % 60;

            if (hours >= 1)
            {
                string HMSTFormatter = extended ? AppResources.Current["HMSTExFormatter"] : AppResources.Current["HMSTFormatter"];
                return string.Format(HMSTFormatter, hours, minutes, seconds_in_min);
            }
            else
            {
                string MSTFormatter = extended ? AppResources.Current["MSTExFormatter"] : AppResources.Current["MSTFormatter"];
                return string.Format(MSTFormatter, minutes, seconds_in_min);
            }
        }

        public static long CreateUniqueID()
        {
            // The first 8 bytes of a new GUID read as an Int64; the value can be negative and has
            // no order.
            byte[] buffer = Guid.NewGuid().ToByteArray();
            return BitConverter.ToInt64(buffer, 0);
        }
        
        /// <summary>
        /// 将writetablebitmap存入相机胶卷
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public async static Task<StorageFile> SavePictureToCameraRoll(
            WriteableBitmap bitmap, string name)
        {
            // GenerateUniqueName gives a new name on a collision instead of overwriting; the
            // bitmap's raw pixel buffer bytes are written directly to the file.
            var targetFile = await KnownFolders.PicturesLibrary.CreateFileAsync(name, CreationCollisionOption.GenerateUniqueName);
            await FileIO.WriteBufferAsync(targetFile, bitmap.PixelBuffer);
            return targetFile;
        }

        /// <summary>
        /// 检验易信号是否合法
        /// </summary>
        /// <param name="prilalixID">易信ID</param>
        /// <returns>更合法则返回True，否则返回false</returns>
        public static bool IsValidPrilalixID(string prilalixID)
        {
            var regex = new Regex(@"^[a-zA-Z]\w{5,19}$", RegexOptions.Singleline);
            // Must start with a letter followed by 5 to 19 word characters, 6 to 20 in all; in
            // .NET, \w also takes underscore and Unicode letters and digits.
            return regex.IsMatch(prilalixID);
        }

        /// <summary>
        /// 检验密码是否合法
        /// </summary>
        /// <param name="password">密码</param>
        /// <returns>更合法则返回True，否则返回false</returns>
        public static bool IsValidPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return false;
            }
            //目前只是没有考虑全角与其他不支持的字符
            var regex = new Regex(@"^[a-zA-Z0-9`~!@#\$%\^&\*\(\)_\+-=\{\}\|\[\]:"";'<>?,\./]{6,16}$", RegexOptions.Singleline);
            // The whole password must be 6 to 16 characters from the bracket class; e.g. a
            // 5-character password fails.
            return regex.IsMatch(password);
        }

        public static string PraseUploadResponseString(string response)
        {
            if (string.IsNullOrEmpty(response))
            {
                return string.Empty;
            }

            // Both the "bucket" and "object" fields must be present and non-empty; e.g. bucket "b"
            // and object "o" give "{host}/b/o". If either is missing, the method logs and returns
            // an empty string.
            var result = JsonParser.FromJson(response);
            string bucket_key = string.Empty;
            string object_key = string.Empty; 
            
            if (result.ContainsKey("bucket"))
            {
                bucket_key = result["bucket"].ToString();
            }
            if (result.ContainsKey("object"))
            {
                object_key = result["object"].ToString();
            }

            if (string.IsNullOrEmpty(bucket_key) || string.IsNullOrEmpty(object_key))
            {
                LogHelper.LogApp("bucket_key or object_key is empty");
                return string.Empty;
            }

            string nosHostUrl = Environment.ExpandEnvironmentVariables(kNosHostUrl);
            var url = string.Format("{0}/{1}/{2}", nosHostUrl, bucket_key, object_key);
            return url;
        }

        public static void UpdateStartScreenNotification(int count)
        {
            try
            {
                // Fills the badge template's value attribute with count. For a count of 0 the
                // badge is also cleared. Any failure is logged and not rethrown.
                XmlDocument tileXml = BadgeUpdateManager.GetTemplateContent(BadgeTemplateType.BadgeNumber);
                XmlElement tileNode = (XmlElement)tileXml.SelectSingleNode("/badge");
                tileNode.SetAttribute("value", count.ToString());
                BadgeNotification notification = new BadgeNotification(tileXml);
                BadgeUpdateManager.CreateBadgeUpdaterForApplication().Update(notification);
                if (count == 0)
                {
                    // 清除
                    BadgeUpdateManager.CreateBadgeUpdaterForApplication().Clear();
                }
            }
            catch (Exception ex)
            {
                var error = string.Format("UpdateStartScreenNotification error:{0}", ex.ToString());
                LogHelper.LogErr(error);
            }
        }

        public static bool OSEarlierThan8_1()
        {
            bool result = true;
            return result;
        }

        public static void CloseCloudMusic()
        {
        }

        public static bool IsAppInstalledInSDCard()
        {
            return false;
        }

        public static void PreventInstallationToSD()
        {
            // RunAsync is not awaited, so this returns at once while the prompt is shown on the UI
            // thread. Dismissing the box throws InstallInSDException from inside the Dismissed
            // handler.
            CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(
               CoreDispatcherPriority.Normal,
                 () =>
                 {
                     var msgBox = new CommonMessageBox();
                     
                     msgBox.Dismissed += delegate(object s, DismissedEventArgs agrs)
                     {
                         throw new InstallInSDException();
                     };

                     msgBox.Show(
                         AppResources.Current["InstalledInSDCardPrompt"],
                         AppResources.Current["ImportantReminder"], 
                         CustomMessageBoxButton.Ok);
                 });
        }

        public static string GetNosUploadUrl()
        {
            // Fixed value sent for uid or sid when neither can be found.
            string random_string = "123456";
            var sever_address = LbsProvider.GetNOSAddress();
            // An empty server address gives an empty URL, so callers must check for that.
            if (string.IsNullOrEmpty(sever_address))
            {
                // 还没登录
                return string.Empty;
            }

            // uid comes from the core provider, then from the current login data, then from the
            // fixed value; sid comes from the core provider or the fixed value. The result looks
            // like "{address}/nos/upload?uid=u&sid=s&resourceType=4".
            var uid = PrilalixCoreProvider.GetUid();
            var sid = PrilalixCoreProvider.GetSessionID();
            if (string.IsNullOrEmpty(uid))
            {
                var login_data = LoginProvider.GetCurrentLoginData();
                if (!string.IsNullOrEmpty(login_data.user_id_))
                {
                    uid = login_data.user_id_;
                }
                else
                {
                    uid = random_string;
                }
            }
            if (string.IsNullOrEmpty(sid))
            {
                sid = random_string;
            }
            string url = string.Format("{0}/nos/upload?uid={1}&sid={2}&resourceType=4", sever_address, uid, sid);
            return url;
        }

        public static string GetVersionSuffix()
        {
            // e.g. version 42 gives "?_wpv_=42", meant to be appended as a query string.
            uint version = ToolProvider.GetAppVersion();
            return string.Format("?_wpv_={0}", version);
        }
    }
}
