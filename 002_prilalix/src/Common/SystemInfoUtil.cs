/*
 * Reports device identity for the app. The device ID is computed once from the package-specific
 * hardware token and then served from local app settings. The OS and model strings are read fresh
 * from EasClientDeviceInformation on each call.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Animation;
using Windows.Storage;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.Storage.Streams;
using Windows.System.Profile;

namespace prilalix.Common
{
    /// <summary>
    /// 设备信息
    /// </summary>
    public class SystemInfoUtil
    {
        /// <summary>
        /// 获取设备Id
        /// </summary>
        private static string DeviceIDKey = "DeviceIDkey";
        public static string GetDeviceID()
        {
            // The stored value takes precedence, so the ID stays the same across launches even if
            // the token would change.
            if (!ApplicationData.Current.LocalSettings.Values.ContainsKey(DeviceIDKey))
            {
                // A null nonce is passed, and the token is specific to this app package.
                HardwareToken token = HardwareIdentification.GetPackageSpecificToken(null);
                IBuffer id = token.Id;
                byte[] array = id.ToArray();
                // Each byte's decimal text is concatenated with no separator. For example, bytes
                // {1, 23, 4} give "1234".
                string strId = array.Select(b => b.ToString()).Aggregate((b, next) => b + next);
                ApplicationData.Current.LocalSettings.Values[DeviceIDKey] = strId;
                return strId;
            }
            else
            {
                string hVal = ApplicationData.Current.LocalSettings.Values[DeviceIDKey].ToString();
                return hVal;
            }
        }

        /// <summary>
        /// 操作系统版本
        /// </summary>
        public static string GetOSVersion()
        {
            EasClientDeviceInformation deviceInfo = new EasClientDeviceInformation();
            return deviceInfo.OperatingSystem;
        }

        /// <summary>
        /// 设备款式
        /// </summary>
        /// <returns></returns>
        public static string GetDeviceName()
        {
            EasClientDeviceInformation deviceInfo = new EasClientDeviceInformation();
            // Uses the SKU when present. Otherwise it returns "manufacturer product", for example
            // "Maker Model".
            if (!String.IsNullOrEmpty(deviceInfo.SystemSku))
                return deviceInfo.SystemSku;
            return string.Format("{0} {1}", deviceInfo.SystemManufacturer, deviceInfo.SystemProductName);
        }


    }
}
