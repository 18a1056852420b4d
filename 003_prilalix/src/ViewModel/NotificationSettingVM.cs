/*
 * Backs the notification settings page on top of the shared SettingDataSet from SettingService.
 * Toggle handlers either write into the notification setting list or call the push provider
 * directly, and OnUnload asks the service to save. A private do-not-disturb flag decides whether
 * the back key sends the quiet-hours range. The flag is seeded from the stored NoDisturbing value
 * and updated by its toggle. The range is sent in the background, and only when it differs from
 * the provider's current config.
 */
using System.Threading.Tasks;
using nbiz.provider;
using prilalix.Common.Utilities;
using System;
namespace prilalix.ViewModel
{
    using Common;
    using Data;
    using Service;
    using Windows.UI.Xaml;

    public class NotificationSettingVM : BaseViewModel
    {
        private SettingItem<NewMsgNotifyTag> _newMsgNotifySetting;
        private SettingItem<NotificationTag> _hideNotifucationContentItem;

        private bool _newMsgNotify = true;
        public NotificationSettingVM()
        {
            SettingService ss = DataCenter.GetService<SettingService>();
            this.SettingDataSet = ss.DataSet;
            _hideNotifucationContentItem = ss.DataSet.NotificationSettingList.QueryItem(NotificationTag.HideContent);
            SetNewMsgNotificationSetting();
            // Seeding the flag from the stored value lets a back press send the quiet hours even
            // when the user never touches the toggle.
            _isNodistributingOn = SettingDataSet.NotificationSettingList[NotificationTag.NoDisturbing].Value;
            AutoGoBack = true;
        }

        public bool NewMsgNotify
        {
            get { return _newMsgNotify; }
            set { if (_newMsgNotify != value) { _newMsgNotify = value; RaisePropertyChanged(() => NewMsgNotify); } }
        }

        public string NewMessagePushHint
        {
            get
            {
                return Utils.OSEarlierThan8_1()
                    ? Resources.AppResources.Current["PushSettingHint8_0"] : Resources.AppResources.Current["PushSettingHint8_1"];
            }
        }

        public void SetNewMsgNotificationSetting()
        {
            // Only the older OS forces the flag on; otherwise NewMsgNotify keeps its current
            // value, which starts as true.
            if (Utils.OSEarlierThan8_1())
            {
                NewMsgNotify = true;
            }
        }

        public SettingDataSet SettingDataSet
        {
            get;
            private set;
        }

        public SettingItem<NewMsgNotifyTag> NewMsgNotifySetting
        {
            get { return _newMsgNotifySetting; }
            set { if (_newMsgNotifySetting != value) { _newMsgNotifySetting = value; RaisePropertyChanged(() => NewMsgNotifySetting); } }
        }
        public void OnLoaded(object sender, RoutedEventArgs e)
        {

        }

        public void OnUnload(object sender, RoutedEventArgs e)
        {
            SettingService ss = DataCenter.GetService<SettingService>();
            // The toggle handlers only change the data set in memory; saving happens here when the
            // page unloads.
            ss.SaveNotificationSettings();
        }

        public EventHandler<bool> RingingSettingChanged
        {
            get
            {
                // Each read builds a new delegate; this one writes the toggle's value into the
                // Ringing item of the shared list.
                return new EventHandler<bool>((s, e) => 
                    SettingDataSet.NotificationSettingList.SetItemValue(NotificationTag.Ringing, e));
            }
        }
        public EventHandler<bool> VibratorSettingChanged
        {
            get
            {
                return new EventHandler<bool>((s, e) =>
                    SettingDataSet.NotificationSettingList.SetItemValue(NotificationTag.Vibrator, e));
            }
        }

        public EventHandler<bool> HideContentSettingChanged
        {
            get
            {
                // The toggle means hide while the provider call takes show, so the value is
                // inverted: true from the toggle sends false.
                return new EventHandler<bool>((s, e) => PushProvider.InvokeSetShowPushDetail(!e));
            }
        }

        private bool _isNodistributingOn ;
        /// <summary>
        /// 免打扰设置变化
        /// </summary>
        public EventHandler<bool> NoDistributionChanged
        {
            get
            {
                return new EventHandler<bool>((s, e) =>
                {
                    _isNodistributingOn = e;
                    // Only switching off talks to the provider right away, with property 1 set to
                    // 0; switching on waits for SaveNoDistributiionSetting to send property 1 as 1
                    // together with the time range.
                    if (!e)
                    {
                        //关闭时一定请求接口，打开时不请求，等到用返回
                        Property p = new Property();
                        p.put_int32(1u, 0);
                        PushProvider.InvokeUpdateMetaData(p);
                    }
                });
            }
        }

        /// <summary>
        /// 保存免打扰设置
        /// </summary>
        public async  void SaveNoDistributiionSetting()
        {
            // Runs on a thread-pool thread; because the method is async void, callers cannot await
            // its completion.
            await Task.Run(() =>
            {
                if (!_isNodistributingOn)
                    return;
                PushDDConfig config = PushProvider.GetDDConfig();
                string timespan = ConvertTimeSpan();
                // A null range means the start or end is unset, so nothing is sent, and an
                // unchanged range also skips the call. For example, stored times of 22:00 and
                // 07:00 against a config time_span_ of "22:00-07:00" send nothing.
                if (timespan != null && timespan != config.time_span_)
                {
                    Property p = new Property();
                    p.put_int32(1u, 1);
                    p.put_string(2u, timespan);
                    PushProvider.InvokeUpdateMetaData(p);
                }
            });
        }

        /// <summary>
        /// 转换免打扰时间,返回HH:mm-HH:mm代表的字符串，如果没有设置，返回空
        /// 从设置项中得到时间类型，转换成字符串
        /// </summary>
        /// <returns></returns>
        private string ConvertTimeSpan()
        {
            DateTime? start = SettingDataSet.NoDisturbingTimeSpan.StartTime;
            DateTime? end = SettingDataSet.NoDisturbingTimeSpan.EndTime;
            // Both ends must be set; for example, 22:00 and 07:30 give "22:00-07:30", while a
            // missing end gives null.
            if (start != null && end != null)
            {
                string s = ((DateTime)start).ToString("HH:mm");
                string e = ((DateTime)end).ToString("HH:mm");
                return String.Format("{0}-{1}",s,e);
            }
            return null;
        }
        public override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
             // The save is started without waiting for it, and the back press is not cancelled, so
             // the page can leave before the save finishes.
             SaveNoDistributiionSetting();
        }
    }
}
