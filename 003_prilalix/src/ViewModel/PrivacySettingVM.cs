/*
 * Collects privacy toggles from settings controls into a map of pending values keyed by config bit
 * mask, then sends that map to the config provider in one update when the page unloads. The
 * handler returned by PrivacySettingChanged compares each toggle with the current config and adds
 * or removes its pending entry. As a result, UpdateConfig sends only real differences and skips
 * the call when none remain. A separate action asks for confirmation and then wipes the message
 * log and the in-memory session data.
 */
using nbiz.provider;
using System.Collections.Generic;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Data;
using prilalix.Service;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Resources;
using System;

namespace prilalix.ViewModel
{
    public class PrivacySettingVM : NotificationObject
    {
        public SettingDataSet DataSet { get; private set; }

        /// <summary>
        /// Holds the pending bit values to send; UpdateConfig does not empty it, so entries remain
        /// after a send.
        /// </summary>
        Dictionary<ConfigBitsMask, uint> map = new Dictionary<ConfigBitsMask, uint>();

        public PrivacySettingVM()
        {
            SettingService service = DataCenter.GetService<SettingService>();
            this.DataSet = service.DataSet;
        }

        public void UpdateConfig()
        {
            // An empty map means every toggle matches the current config, so no update call is
            // made.
            if (map.Count > 0)
            {
                ConfigProvider.InvokeUpdateConfig(map);
            }
        }

        public void ClearAllMsgLog()
        {
            // The callback receives the user's choice, and nothing is cleared unless confirm is
            // true.
            YxMessageBox.Show(AppResources.Current["DeleteMsglogTip"], "", (confirm) =>
            {
                if (confirm)
                {
                    MsgLogProvider.ClearMsgLog();
                    // After the stored log is cleared, the session dictionary and collection are
                    // emptied as well, so the old sessions are also gone from memory;
                    // SessionMsgDatas may be null and is checked first.
                    SessionService service = DataCenter.GetService<SessionService>();
                    service.DataSet.SessionDictionary.Clear();
                    service.DataSet.SessionCollection.Clear();
                    if (service.DataSet.SessionMsgDatas != null) service.DataSet.SessionMsgDatas.Clear();
                    SlidePrompt.Toast("聊天记录已清空", 2000, null);
                }
            });
        }
        public void OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        public void OnUnload(object sender, RoutedEventArgs e)
        {
            // Unloading is the point where pending toggles are flushed to the config provider.
            UpdateConfig();
        }
        
        public EventHandler<bool> PrivacySettingChanged
        {
            get
            {
                // Each get builds a new delegate, but every one of them writes to the same map of
                // this instance.
                return (s, e) =>
                {
                    SettingItemControl sc = s as SettingItemControl;
                    SettingItem<UserConfigTag> item = (s as SettingItemControl).DataContext as SettingItem<UserConfigTag>;
                    ConfigBitsMask maskKey = ConfigBitsMask.SEND_RECEIPT;
                    // A sender whose DataContext is not a SettingItem<UserConfigTag> is ignored.
                    if (item != null)
                    {
                        // Four of the switches store the inverse of their on state: turning phone
                        // search off (e false) while the config reports true stores 1 for
                        // PHONE_CAN_BE_SEARCHED.
                        uint state = (uint)(e ? 0 : 1);
                        switch (item.Tag)
                        {
                            case UserConfigTag.PhoneSearchable:
                                maskKey = ConfigBitsMask.PHONE_CAN_BE_SEARCHED;
                                // Only a value that differs from the current config is stored, so
                                // flipping a switch and back removes the map entry from the
                                // first flip.
                                if (e != ConfigProvider.PhoneCanBeSearched())
                                {
                                    map[maskKey] = state;
                                }
                                else map.Remove(maskKey);
                                break;
                            case UserConfigTag.Receipt:
                                maskKey = ConfigBitsMask.SEND_RECEIPT;
                                if (e != ConfigProvider.SendReceipt())
                                {
                                    map[maskKey] = state;
                                }
                                else map.Remove(maskKey);
                                break;
                            case UserConfigTag.RecommandPhone:
                                maskKey = ConfigBitsMask.RECOMMAND_PHONE_FRIEND;
                                if (e != ConfigProvider.RecommandPhoneFriend())
                                {
                                    map[maskKey] = state;
                                }
                                else map.Remove(maskKey);
                                break;
                            case UserConfigTag.UIDSearchable:
                                maskKey = ConfigBitsMask.ID_CAN_BE_SEARCHED;
                                if (e != ConfigProvider.IDCanBeSearched())
                                {
                                    map[maskKey] = state;
                                }
                                else map.Remove(maskKey);
                                break;
                            case UserConfigTag.TeamChatSetting:
                                maskKey = ConfigBitsMask.NO_JOIN_TEAM_ALONE;
                                // The team setting is not inverted: switching it on (e true) while
                                // NeedConfirmInviteTeam reports false stores 1 for
                                // NO_JOIN_TEAM_ALONE.
                                state = (uint)(e ? 1 : 0);
                                if (e != ConfigProvider.NeedConfirmInviteTeam())
                                {
                                    map[maskKey] = state;
                                }
                                else map.Remove(maskKey);
                                break;
                        }
                    }
                };
            }
        }

    }
}
