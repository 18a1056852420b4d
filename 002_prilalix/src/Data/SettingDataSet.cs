/*
 * Holds the app's settings in memory: a tag-keyed notification collection, a tag-keyed user-config
 * collection, a no-disturbing time window and two chat switches. The constructor builds all of
 * them once. Clear empties both collections and drops the other three objects, so
 * NoDisturbingTimeSpan, EarPhoneModel and DoubleTapRecord return null after it.
 */
using System;
using prilalix.Common;
namespace prilalix.Data
{
    public class SettingDataSet :NotificationObject,IClearable
    {

        private AppSettingCollections<NotificationTag> _notificationSettings;

        private AppSettingCollections<UserConfigTag> _userConfigSettings;
        /// <summary>
        /// Both defaults fall on the day the instance is made: start at 22:00 and end at 08:00. The
        /// end is therefore earlier in that day than the start.
        /// </summary>
        private readonly DateTime DefaultStartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 22, 0, 0);
        private readonly DateTime DefaultEndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 8, 0, 0);

        private NoDisturbingTime _noDisturbingTime = new NoDisturbingTime();

        /// <summary>
        /// Earphone mode starts off (false) and double-tap voice recording starts on (true).
        /// </summary>
        private SettingItem<ChatSettingTag> _earPhoneModel = new SettingItem<ChatSettingTag>(ChatSettingTag.EarphoneModel, false);

        private SettingItem<ChatSettingTag> _doubleTapRecord = new SettingItem<ChatSettingTag>(ChatSettingTag.DoubleClickRecordVoice, true);

        public SettingDataSet()
        {
           InitNotificationSettingList();
            InitPrivatySettingList();
        }

        public AppSettingCollections<NotificationTag> NotificationSettingList
        {
            get
            {
                return _notificationSettings;
            }
        }

        private void InitNotificationSettingList()
        {
            _notificationSettings = new AppSettingCollections<NotificationTag>();
            _notificationSettings.InitCollections();

            // NoDisturbing gets false as its default after InitCollections. The window times are
            // still filled in even though the switch starts off.
            _notificationSettings.SetFalseAsDefaultValue(NotificationTag.NoDisturbing);
            _noDisturbingTime.StartTime = DefaultStartTime;
            _noDisturbingTime.EndTime = DefaultEndTime;

        }

        public AppSettingCollections<UserConfigTag> UserConfigSettings
        {
            get
            {
                return _userConfigSettings;
            }
        }
        /// <summary>
        /// This method is public, so calling it later replaces the user-config collection with a
        /// fresh instance rather than clearing the existing one.
        /// </summary>
        public void InitPrivatySettingList()
        {
            _userConfigSettings = new AppSettingCollections<UserConfigTag>();
            _userConfigSettings.InitCollections();

        }

        public NoDisturbingTime NoDisturbingTimeSpan
        {
            get
            {
                return _noDisturbingTime;
            }
        }

        public SettingItem<ChatSettingTag> EarPhoneModel
        {
            get { return _earPhoneModel; }
        }

        public SettingItem<ChatSettingTag> DoubleTapRecord
        {
            get
            {
                return _doubleTapRecord;
            }
        }

        public void Clear()
        {
            NotificationSettingList.Clear();
            UserConfigSettings.Clear();
            _noDisturbingTime = null;
            _earPhoneModel = null;
            _doubleTapRecord = null;
        }
    }
}
