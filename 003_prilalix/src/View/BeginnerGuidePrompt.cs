/*
 * Shows a feature guide overlay and handles the user's acknowledgement. Show picks a DataTemplate
 * from the application resources by module, inflates it with a BeginnerGuidePromptData as its
 * DataContext, shows it through WaitingSplash, and hooks the hardware back button to dismiss it.
 * The data's ReceiveCommand closes the overlay, then runs the caller's Action if one is set or
 * otherwise opens the feature's page, and records the module as used in settings. The static
 * GuideModule is shared state: Show writes it and the command switches on it.
 */
using System;
using Windows.UI.Xaml;
using prilalix.Common.Controls;
using prilalix.Common;
using prilalix.Service.Helpers;
using prilalix.Data;
using prilalix.ViewModel;
using prilalix.Common.Utilities;

namespace prilalix.View
{
    public class BeginnerGuidePromptData : NotificationObject
    {
        private bool is_checked = false;
        public BeginnerGuidePrompt.BeginnerGuideModule GuideModule { get; set; }
        /// <summary>
        /// Raises IsChecked change notification only when the value actually changes. Only the two
        /// transform modules read it.
        /// </summary>
        public bool IsChecked { get { return this.is_checked; } set { if (this.is_checked == value) return; this.is_checked = value; this.RaisePropertyChanged("IsChecked"); } }
        public Action Action { get; set; }
        /// <summary>
        /// A new DelegateCommand is built on every get. The switch reads the static
        /// BeginnerGuidePrompt.GuideModule, which is the module last passed to Show, not this
        /// instance's GuideModule.
        /// </summary>
        public System.Windows.Input.ICommand ReceiveCommand { get { return new DelegateCommand(() =>
        {
            WaitingSplash.Close();
            bool isAct = false;
            // A non-null Action replaces the default navigation for kFreeSMS, kTelMsg, kFileTrans
            // and kStarCoinSquare. Those modules are still recorded as used either way.
            if (Action != null) { Action(); isAct = true; }
            ParameterDictionary pars = new ParameterDictionary();
            switch (BeginnerGuidePrompt.GuideModule)
            {
                case BeginnerGuidePrompt.BeginnerGuideModule.kFreeSMS:
                    if (!isAct) { pars.Add("type", nbiz.provider.SessionType.kSMS); NavigationUtil.Navigate(typeof(StartChatOthers), pars); }
                    SettingHelper.SetModuleUsed(BeginnerGuidePrompt.GuideModule.ToString());
                    break;
                case BeginnerGuidePrompt.BeginnerGuideModule.kTelMsg:
                    if (!isAct) { pars.Add("type", nbiz.provider.SessionType.kCall); NavigationUtil.Navigate(typeof(StartChatOthers), pars); }
                    SettingHelper.SetModuleUsed(BeginnerGuidePrompt.GuideModule.ToString());
                    break;
                case BeginnerGuidePrompt.BeginnerGuideModule.kFileTrans:
                    if (!isAct)
                    {
                        // Opens a single-type session with the file-transfer account. The session
                        // type is passed as a string, unlike the SessionType values passed to
                        // StartChatOthers above.
                        ParameterDictionary p2 = new ParameterDictionary() { { "id", Data.Constant.kFileTransAccount }, { "stype", nbiz.provider.SessionType.kSingle.ToString() } };
                        NavigationUtil.Navigate(typeof(SessionPage), p2);
                    }
                    SettingHelper.SetModuleUsed(BeginnerGuidePrompt.GuideModule.ToString());
                    break;
                // The transform modules never navigate and ignore Action's result. They are
                // recorded as used only when IsChecked is true, so an unchecked prompt leaves the
                // module unmarked.
                case BeginnerGuidePrompt.BeginnerGuideModule.kTranformSMS:
                    if (IsChecked) SettingHelper.SetModuleUsed(BeginnerGuidePrompt.GuideModule.ToString());
                    break;
                case BeginnerGuidePrompt.BeginnerGuideModule.kTranformTelMsg:
                    if (IsChecked) SettingHelper.SetModuleUsed(BeginnerGuidePrompt.GuideModule.ToString()); break;
                case BeginnerGuidePrompt.BeginnerGuideModule.kStarCoinSquare:
                    if (!isAct) { StarCoinHelper.GoStarCoinPage(); }
                    SettingHelper.SetModuleUsed(BeginnerGuidePrompt.GuideModule.ToString());
                    break;
            }
        }); } }

        public BeginnerGuidePromptData(BeginnerGuidePrompt.BeginnerGuideModule guideModule)
        {
            this.GuideModule = guideModule;
        }
    }

    public class BeginnerGuidePrompt
    {
        public enum BeginnerGuideModule
        {
            kFreeSMS,
            kTelMsg,
            kFileTrans,
            kTranformSMS,
            kTranformTelMsg,
            kStarCoinSquare,
            kUnknown,
        }

        /// <summary>
        /// Overwritten by each call to the one-argument Show and read later when ReceiveCommand
        /// runs.
        /// </summary>
        public static BeginnerGuideModule GuideModule { get; set; }

        /// <summary>
        /// 显示引导模块
        /// </summary>
        public static void Show(BeginnerGuidePromptData data)
        {
            GuideModule = data.GuideModule;
            DataTemplate template = null;
            // kUnknown matches no case and leaves template null, so the two-argument Show displays
            // nothing.
            switch (GuideModule)
            {
                case BeginnerGuideModule.kFreeSMS:
                    template = Application.Current.Resources["CustomGuideFreeSMSTemplate"] as DataTemplate;
                    break;
                case BeginnerGuideModule.kTelMsg:
                    template = Application.Current.Resources["CustomGuideTelMsgTemplate"] as DataTemplate;
                    break;
                case BeginnerGuideModule.kFileTrans:
                    template = Application.Current.Resources["CustomGuideFileTransTemplate"] as DataTemplate;
                    break;
                case BeginnerGuideModule.kTranformSMS:
                    template = Application.Current.Resources["CustomGuidTransFreeSMSTemplate"] as DataTemplate;
                    break;
                case BeginnerGuideModule.kTranformTelMsg:
                    template = Application.Current.Resources["CustomGuidTransTelMsgTemplate"] as DataTemplate;
                    break;
                case BeginnerGuideModule.kStarCoinSquare:
                    template = Application.Current.Resources["CustomGuideStarCoinSquareTemplate"] as DataTemplate;
                    break;
            }
            Show(data, template);
        }

        public static void Show(BeginnerGuidePromptData data, DataTemplate template)
        {
            // With a null template nothing is shown and no back-button handler is attached.
            if (template != null)
            {
                // LoadContent creates a fresh element tree on each call, so every prompt gets its
                // own element bound to the given data.
                FrameworkElement element = template.LoadContent() as FrameworkElement;
                element.DataContext = data;
                WaitingSplash.Show(element, 0);
                Windows.Phone.UI.Input.HardwareButtons.BackPressed += HardwareButtons_BackPressed;
            }
        }

        private static void HardwareButtons_BackPressed(object sender, Windows.Phone.UI.Input.BackPressedEventArgs e)
        {
            // Marking the press handled keeps the back button from leaving the page; it closes the
            // overlay instead. The handler then detaches itself, so later presses behave normally.
            e.Handled = true;
            WaitingSplash.Close();
            Windows.Phone.UI.Input.HardwareButtons.BackPressed -= HardwareButtons_BackPressed;
        }
    }
}
