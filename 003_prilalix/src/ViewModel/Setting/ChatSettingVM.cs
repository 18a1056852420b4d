/*
 * Exposes the chat settings for binding. Its handlers write toggle changes into the settings, and
 * the chat settings are saved when the page unloads.
 */
using System;
using Windows.ApplicationModel.Core;
using Windows.UI.Xaml;
using prilalix.Common;
using prilalix.Data;
using prilalix.Service;
namespace prilalix.ViewModel.Setting
{
    public class ChatSettingVM
    {
        public ChatSettingVM()
        {
            var settingService = DataCenter.GetService<Service.SettingService>();
            this.DataSet = settingService.DataSet;
        }

        public SettingDataSet DataSet
        {
            get;
            private set;
        }

        public void OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        public void OnUnload(object sender, RoutedEventArgs e)
        {
            var settingService = DataCenter.GetService<Service.SettingService>();
            // Saving on unload persists any values the toggle handlers wrote while the page was
            // open.
            settingService.SaveChatSettings();
        }

        public EventHandler<bool> OnEarPhoneModelChanged
        {
            get
            {
                // A new delegate is made on each read. It writes only when the setting exists and
                // differs: if EarPhoneModel is already true and true arrives, nothing is written.
                return new EventHandler<bool>((object s, bool e) =>
                {
                    if (this.DataSet.EarPhoneModel != null && this.DataSet.EarPhoneModel.Value != e)
                    {
                        this.DataSet.EarPhoneModel.Value = e;
                    }
                });
                  
            }
        }


        public EventHandler<bool> OnDoubleTapRecordChanged
        {
            get
            {
                // The same rule applies to DoubleTapRecord: no write when it is null or already
                // holds the new value.
                return new EventHandler<bool>((object s, bool e) =>
                {
                    if (this.DataSet.DoubleTapRecord != null && this.DataSet.DoubleTapRecord.Value != e)
                    {
                        this.DataSet.DoubleTapRecord.Value = e;
                    }
                });
            }
        }
    }
}
