/*
 * Stores app settings and flags in the application's local settings container and answers
 * questions from it. Typed reads and writes go straight to that container, while the notification,
 * ear-phone and double-tap switches are read from the SettingService fetched through DataCenter.
 * The update reminder shares three keys: UpdateNextRemindTime records the remote version, a day
 * interval and the next remind date, and IsNeedRemindUpdate reads them back to decide whether to
 * remind again.
 */
using System;
using System.Windows;
using prilalix.Common;
using Windows.Storage;
using prilalix.Data;
using prilalix.Service;

namespace prilalix.Service.Helpers
{
    public static class SettingHelper
    {
        private const string kUpdateRemindTag = "UpdateRemindTag";
        private const string kVersion = "UpdateRemindVersion";
        private const string kNextUpdateRemindTime = "NextUpdateRemindTime";
        private const string kNextTimeFormat = "yyyyMMdd";

        public static bool IsSettingOpened(object tag)
        {
            // The tag's string form is the key, and a missing key reads as off.
            return ExistKey(tag.ToString()) && GetValue<bool>(tag.ToString());
        }
      

        public static T GetValue<T>(string key)
        {
            if (ExistKey(key))
            {
                // The stored object is unboxed straight to T, so asking for a type other than the
                // one stored throws InvalidCastException; a missing key gives default(T), such as
                // false for bool.
                return (T)ApplicationData.Current.LocalSettings.Values[key];
            }
            return default(T);
        }

        public static void SetValue(string key, object value)
        {
            if (ExistKey(key))
            {
                // The != compares object references, so the write is skipped only when the very
                // same instance is already stored; a newly boxed value is always written.
                if (value != ApplicationData.Current.LocalSettings.Values[key])
                {
                    ApplicationData.Current.LocalSettings.Values[key] = value;
                }
            }
            else
            {
                ApplicationData.Current.LocalSettings.Values[key] = value;
            }
        }


        public static bool ExistKey(string key)
        {
            return ApplicationData.Current.LocalSettings.Values.ContainsKey(key);
        }


        public static void Save()
        {
        }

        /// <summary>
        /// 读取应用程序设置
        /// </summary>
        public static void LoadLocalSettings()
        {
            SettingService service = DataCenter.GetService<SettingService>();
            if (service != null)
            {
                service.LoadApplicationSettings();
            }
        }

        /// <summary>
        /// 消息是否需要提示（新消息提示）
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static bool IsNotificationSettingOpened(NotificationTag tag)
        {
            SettingService service = DataCenter.GetService<SettingService>();
            SettingItem<NotificationTag> notification = service.DataSet.NotificationSettingList[tag];
            return notification.Value;
        }

        /// <summary>
        /// 听筒模式是否开启
        /// </summary>
        /// <returns></returns>
        public static bool IsInEarPhoneModel()
        {
            SettingService service = DataCenter.GetService<SettingService>();
            // Without a SettingService the mode counts as off.
            if (service == null)
                return false;
            return service.DataSet.EarPhoneModel.Value;
        }

        /// <summary>
        /// 双击开启语音是否开启
        /// </summary>
        /// <returns></returns>
        public static bool IsDoubleTapRecordVoice()
        {
            SettingService service = DataCenter.GetService<SettingService>();
            if (service == null)
                return false;
            return service.DataSet.DoubleTapRecord.Value;
        }


        static readonly string LaunchFlag = "AppLaunched";
        public static bool IsAppFirstLaunch()
        {
            // Only the key's presence counts, not its value, so it reads as first launch until
            // SetAppLaunchedFlag has run.
            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(LaunchFlag))
                return false;
            return true;
        }
        public static void SetAppLaunchedFlag()
        {
            ApplicationData.Current.LocalSettings.Values[LaunchFlag] = true;
        }

        public static bool IsModuleUsed(string module_flag)
        {
            // A flag counts as used once SetModuleUsed has stored any value under it.
            if(ApplicationData.Current.LocalSettings.Values.ContainsKey(module_flag))
                return true;
            return false;
        }
        public static void SetModuleUsed(string module_flag)
        {
            ApplicationData.Current.LocalSettings.Values[module_flag] = true;
        }

        public static bool IsNeedRemindUpdate(uint remote_version)
        {
            // A stored version that differs from the remote one reminds at once and skips the date
            // check; the stored version changes only in UpdateNextRemindTime.
            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(kVersion))
            {
                uint ver = Convert.ToUInt32(ApplicationData.Current.LocalSettings.Values[kVersion]);
                if (remote_version != ver)
                {
                    return true;
                }
            }
            // The date check applies only when both the interval and the next date are recorded;
            // with either missing, a reminder is due.
            if (ApplicationData.Current.LocalSettings.Values.ContainsKey(kUpdateRemindTag) &&
                ApplicationData.Current.LocalSettings.Values.ContainsKey(kNextUpdateRemindTime))
            {
                string next_time = ApplicationData.Current.LocalSettings.Values[kNextUpdateRemindTime] as string;
                string now_time = DateTime.Now.ToString(kNextTimeFormat);
                // The dates are compared as "yyyyMMdd" strings, which sort by date, so that day or
                // any later day reminds.
                if (string.CompareOrdinal(now_time, next_time) < 0)
                {
                    return false;
                }
            }
            return true;
        }
        public static void UpdateNextRemindTime(uint remote_version)
        {
            bool isNewVersion = false;
            // No stored interval means no reminder was ever scheduled, so it is handled like a new
            // version.
            if (!ApplicationData.Current.LocalSettings.Values.ContainsKey(kUpdateRemindTag))
            {
                isNewVersion = true;
            }
            if (!isNewVersion && ApplicationData.Current.LocalSettings.Values.ContainsKey(kVersion))
            {
                uint ver = Convert.ToUInt32(ApplicationData.Current.LocalSettings.Values[kVersion]);
                if (remote_version != ver)
                {
                    isNewVersion = true;
                }
            }
            if (isNewVersion)
            {
                // A new version restarts the interval at 1 and records the version, which ends the
                // version-mismatch reminder.
                ApplicationData.Current.LocalSettings.Values[kUpdateRemindTag] = 1;
                ApplicationData.Current.LocalSettings.Values[kVersion] = remote_version;
            }
            object interval = isNewVersion ? 1 : ApplicationData.Current.LocalSettings.Values[kUpdateRemindTag];
            if (interval != null)
            {
                int day = 1;
                if (!isNewVersion)
                {
                    // A value below 8 is doubled (1 gives 2, 4 gives 8), and a value of 8 or more
                    // is used as it is.
                    day = (int)interval;
                    if (day < 8)
                    {
                        day = day * 2;
                    }
                }
                // One extra day is added, so a new version gives today plus 2 days and a stored
                // interval of 1 gives today plus 3.
                string next_time = DateTime.Now.AddDays(day + 1).ToString(kNextTimeFormat);
                ApplicationData.Current.LocalSettings.Values[kNextUpdateRemindTime] = next_time;
            }
        }
    }

}
