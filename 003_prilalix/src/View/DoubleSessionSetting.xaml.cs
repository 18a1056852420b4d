/*
 * Settings page for one chat session, identified by a string id passed as the navigation
 * parameter. On arrival it shows whether the session is pinned to the top, and the switch writes
 * any change back. Clearing the message log asks for confirmation first. It then deletes the
 * friend messages, blanks the session's preview and unread count, and removes the session. Finally
 * it returns home and shows a toast once that navigation completes.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;
using prilalix.Data;
using prilalix.Common.Controls;
using prilalix.Resources;
using prilalix.Service;
using prilalix.Service.Helpers;
using prilalix.ViewModel;
using nbiz.provider;
using Windows.Phone.UI.Input;

namespace prilalix.View
{
    public partial class DoubleSessionSetting : AwarePage
    {
        /// <summary>
        /// Session id from the navigation parameter; null when the parameter is not a string.
        /// </summary>
        private string _uid;

        public DoubleSessionSetting()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            _uid = e.Parameter as string;

            SetSessionStatus();

            base.OnNavigatedTo(e);
        }

        #region 设置聊天置顶状态
        private void SetSessionStatus()
        {
            // If no session matches the id, the switch keeps its XAML default.
            var session = SessionHelper.FindSession(_uid);
            if (session != null)
            {
                PlaceSessionOnTopSwitch.IsOn = session.PlacedOnTop;
            }
        }

        private void ChangeSessionStickStatus(object sender, RoutedEventArgs e)
        {
            // The session is looked up again on each toggle; nothing is written if it is no longer
            // found.
            var session = SessionHelper.FindSession(_uid);
            if (session != null)
            {
                SessionHelper.PlaceOnTop(session, PlaceSessionOnTopSwitch.IsOn);
            }
        }
        #endregion


        #region 清空聊天记录
        private void DeleteMsglog(object sender, TappedRoutedEventArgs e)
        {
            YxMessageBox.Show(AppResources.Current["DeleteMsglogTip"], "", (confirm) =>
            {
                // Nothing happens when the user declines.
                if (confirm)
                {
                    SessionService service = DataCenter.GetService<SessionService>();
                    if (service != null)
                    {
                        service.DeleteSessionMessage(_uid, MsgLogType.FRIEND_MSGLOG);
                        var session = SessionHelper.FindSession(_uid);
                        if (session != null)
                        {
                            session.Content = string.Empty;
                            session.UnRead = 0;
                        }
                        SessionHelper.RemoveSession(session, false, true);

                        // 监听导航到HomePage
                        Frame frame = Window.Current.Content as Frame;
                        // The handler is attached before GoHome so that the toast follows the
                        // navigation back to the home page.
                        frame.Navigated += OnHomePageNavigated;
                        HomePivotHelper.GoHome();
                    }
                }
            });
        }

        private void OnHomePageNavigated(object sender, NavigationEventArgs e)
        {
            Frame frame = Window.Current.Content as Frame;
            // Detaching at once makes the toast appear only for the first navigation after
            // clearing.
            frame.Navigated -= OnHomePageNavigated;
            SlidePrompt.Toast(AppResources.Current["MsgLogClearedTip"], 1000, null);
        }
        #endregion
    }

}
