/*
 * Keeps the settings data set in step with three sources. Per-user local storage holds the
 * ringing, vibration, earphone and double-tap-record switches, ConfigProvider supplies the account
 * options, and PushProvider supplies the push-detail and do-not-disturb state. Onload attaches
 * DataCenter push and user-info handlers and then loads everything, and those handlers later
 * re-read only the affected part on the UI thread. The local-storage object is created by the
 * first load that finds a uid, and every later load and save shares it. OnUnload detaches the
 * handlers, writes the local switches back and clears the data set.
 */
using nbiz.provider;
using System;
using System.Linq;
using prilalix.Data;
using prilalix.Common;
using prilalix.Service;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.Common.Utilities;
using Windows.UI.Core;
using Windows.ApplicationModel.Core;

namespace prilalix.Service
{
    public class SettingService : IService
    {
        /// <summary>
        /// One data set serves the whole life of the service; OnUnload clears its contents rather
        /// than replacing it.
        /// </summary>
        private SettingDataSet setting_dataset_ = new SettingDataSet();
        public Data.SettingDataSet DataSet => setting_dataset_;
        /// <summary>
        /// Created from the uid by the first notification or chat load and kept afterwards, so a
        /// later uid does not replace it. It stays null while no uid has been available, which is
        /// why SaveApplicationSettings checks it before saving.
        /// </summary>
        private UserIsolatedStorageSettings _userIsoSettings;

        #region 设置使用

        public void LoadNotificationSettings()
        {
            // With no uid yet, nothing is read from storage or PushProvider, and the data set
            // keeps the values it already holds.
            string uid = PrilalixCoreProvider.GetUid();
            if (!string.IsNullOrEmpty(uid))
                LoadNotificationSettings(uid);
        }

        private void LoadNotificationSettings(string uid)
        {
            if (_userIsoSettings == null)
                _userIsoSettings = new UserIsolatedStorageSettings(uid);

            LoadLocalSettingItems();
            UpdateShowPushDetailSetting();
            UpdateNoDistributionSetting();        
        }

        private void LoadLocalSettingItems()
        {
            string ringStr = NotificationTag.Ringing.ToString();
            string vibratorStr = NotificationTag.Vibrator.ToString();
            // Keys are the enum names, the same strings SaveNotificationSettings writes, so the
            // two methods must stay in step. A missing key leaves the data set's current value,
            // and a stored value that is not a bool makes the cast throw.
            if (_userIsoSettings.ExistKey(ringStr))
                DataSet.NotificationSettingList[NotificationTag.Ringing].Value = (bool)_userIsoSettings.GetValue(ringStr);
            if (_userIsoSettings.ExistKey(vibratorStr))
                DataSet.NotificationSettingList[NotificationTag.Vibrator].Value = (bool)_userIsoSettings.GetValue(vibratorStr);
        }

        private void LoadUserConfigSettings()
        {
            // Each account option is read fresh from ConfigProvider, both at load and again
            // whenever UserConfigChangedHandler sees tag 13u for the current user.
            DataSet.UserConfigSettings.SetItemValue(UserConfigTag.Receipt, ConfigProvider.SendReceipt());
            DataSet.UserConfigSettings.SetItemValue(UserConfigTag.UIDSearchable, ConfigProvider.IDCanBeSearched());
            DataSet.UserConfigSettings.SetItemValue(UserConfigTag.PhoneSearchable, ConfigProvider.PhoneCanBeSearched());
            DataSet.UserConfigSettings.SetItemValue(UserConfigTag.RecommandPhone, ConfigProvider.RecommandPhoneFriend());
            DataSet.UserConfigSettings.SetItemValue(UserConfigTag.TeamChatSetting, ConfigProvider.NeedConfirmInviteTeam());
            DataSet.UserConfigSettings.SetItemValue(UserConfigTag.CheckTrustDevice, ConfigProvider.IsOpenTrustDevice());
        }

        private void UpdateShowPushDetailSetting()
        {
            // HideContent holds the inverse of the provider's show flag and is written only when
            // it disagrees. Show true with HideContent true sets it to false, while show true with
            // HideContent false leaves it alone. A missing HideContent item is skipped.
            bool show = PushProvider.ShowPushDetail();
            SettingItem<NotificationTag> item = DataSet.NotificationSettingList.QueryItem(NotificationTag.HideContent);
            if (item != null && item.Value == show)
                item.Value = !show;
        }

        private void UpdateNoDistributionSetting()
        {
            PushDDConfig config = PushProvider.GetDDConfig();
            // When do-not-disturb is off, only the switch changes, and the stored start and end
            // times stay as they were.
            DataSet.NotificationSettingList[NotificationTag.NoDisturbing].Value = config.is_opend_;
            if (config.is_opend_)
            {
                DateTime? start;
                DateTime? end;
                // A span that does not split into two parts yields null start and end, and these
                // nulls are written over the current times.
                PraseNoDistributionTimeSpan(config.time_span_, out start, out end);
                if (DataSet.NoDisturbingTimeSpan!=null)
                {
                    DataSet.NoDisturbingTimeSpan.StartTime = start;
                    DataSet.NoDisturbingTimeSpan.EndTime = end;
                }
            }           
        }

        private void PraseNoDistributionTimeSpan(string timeSpan,out DateTime? start,out DateTime? end)
        {
            // Exactly two parts are needed. For example, "22:00-07:00" gives start 22:00 and end
            // 07:00, while a string with no dash or several dashes gives nulls. Convert.ToDateTime
            // throws FormatException for a part it cannot parse, and that exception reaches the
            // caller.
            string[] times = timeSpan.Split('-');
            if (times.Length == 2)
            {
                start = Convert.ToDateTime(times[0]);
                end = Convert.ToDateTime(times[1]);
            }
            else
            {
                start = null;
                end = null;
            }
        }

        public void SaveNotificationSettings()
        {
            string ringStr = NotificationTag.Ringing.ToString();
            string vibratorStr = NotificationTag.Vibrator.ToString();

            // Needs _userIsoSettings from an earlier load. Both values are set before the single
            // Save writes them.
            _userIsoSettings.SetValue(ringStr, DataSet.NotificationSettingList[NotificationTag.Ringing].Value);
            _userIsoSettings.SetValue(vibratorStr, DataSet.NotificationSettingList[NotificationTag.Vibrator].Value);
            _userIsoSettings.Save();
        }

        public void LoadChatSettings()
        {
            string uid = PrilalixCoreProvider.GetUid();
            if (!string.IsNullOrEmpty(uid))
                LoadChatSettings(uid);
        }

        private void LoadChatSettings(string uid)
        {
            if (_userIsoSettings == null)
                _userIsoSettings = new UserIsolatedStorageSettings(uid);
            // Reads the earphone and double-tap switches under their enum names, the same keys
            // SaveChatSettings writes. Absent keys keep the current values.
            if (_userIsoSettings.ExistKey(ChatSettingTag.EarphoneModel.ToString()))
                DataSet.EarPhoneModel.Value = (bool)_userIsoSettings.GetValue(ChatSettingTag.EarphoneModel.ToString());
            if (_userIsoSettings.ExistKey(ChatSettingTag.DoubleClickRecordVoice.ToString()))
                DataSet.DoubleTapRecord.Value = (bool)_userIsoSettings.GetValue(ChatSettingTag.DoubleClickRecordVoice.ToString());
        }

        public void SaveChatSettings()
        {
            _userIsoSettings.SetValue(ChatSettingTag.EarphoneModel.ToString(), DataSet.EarPhoneModel.Value);
            _userIsoSettings.SetValue(ChatSettingTag.DoubleClickRecordVoice.ToString(), DataSet.DoubleTapRecord.Value);
            _userIsoSettings.Save();
        }

        public void LoadApplicationSettings()
        {
            // The notification and chat loads each need a uid, but the account options are read
            // from ConfigProvider in any case.
            LoadNotificationSettings();
            LoadUserConfigSettings();
            LoadChatSettings();
        }

        public void SaveApplicationSettings()
        {
            try
            {
                // Null means no load ever found a uid, so there is nothing to write to. An
                // exception from either save is logged and swallowed, so OnUnload still goes on to
                // clear the data set.
                if (_userIsoSettings != null)
                {
                    SaveNotificationSettings();
                    SaveChatSettings();
                }
            }
            catch (Exception e)
            {
                string message = string.Format("SaveApplicationSettings exception,message:{0}", e.Message);
                LogHelper.LogApp(message);
            }
        }
        
        #endregion
        #region 文档变更通知
        private async void PushInfoHandler(object sender, DocChangedEventArgs e)
        {
            // Both refreshes run through the main view's dispatcher, so the data set is changed on
            // the UI thread.
            await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>{
                // Each tag triggers only its own refresh, and an event that carries both kinds
                // refreshes both.
                if (e.Tags.Contains(VoipProtocal.Protocol.UI_SHOWDETAIL))
                    UpdateShowPushDetailSetting();

                if (e.Tags.Contains(VoipProtocal.Protocol.UI_DIT_LIST1) || e.Tags.Contains(VoipProtocal.Protocol.UI_DIT_LIST2))
                    UpdateNoDistributionSetting();
            });
        }

        private async void UserConfigChangedHandler(object sender, DocChangedEventArgs e)
        {
            // Reacts only to changes on the current user's own item that carry tag 13u.
            if (e.ItemId == PrilalixCoreProvider.GetUid() && e.Tags.Contains(13u))
            {
                await Windows.ApplicationModel.Core.CoreApplication.MainView.CoreWindow.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, LoadUserConfigSettings);
            }
        }
        #endregion

        public bool Onload()
        {
            // Handlers are attached before the first load, so a change that arrives during loading
            // still triggers its refresh.
            DataCenter.PushInfoHandler += PushInfoHandler;
            DataCenter.UInfoHandler += UserConfigChangedHandler;
            LoadApplicationSettings();

            return true;
        }

        public bool OnUnload()
        {
            // Detaching first keeps the handlers from refreshing the data set while it is being
            // saved and cleared.
            DataCenter.PushInfoHandler -= PushInfoHandler;
            DataCenter.UInfoHandler -= UserConfigChangedHandler;
            SaveApplicationSettings();
            DataSet.Clear();
            return true;
        }
    }
}
