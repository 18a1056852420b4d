/*
 * Sends one URL share to a chosen contact in two steps. SendShareContent opens a recent-contacts
 * chooser, and its callback stores the chosen id and session type, then shows a confirmation box
 * rendered with the ShareContentTemplate resource. Only when that box is dismissed with its left
 * button is the content sent through SessionService and a completion toast shown.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Resources;
using prilalix.Service;

namespace prilalix.Common.Controls
{
    public class SendUrlShareUtil
    {
        private UrlShareContent           _shareContent;

        /// <summary>
        /// Set by the chooser callback and read when the box is dismissed; together with
        /// _sessionType it holds the latest choice.
        /// </summary>
        private String                    _receieveId;
        private SessionType               _sessionType;
        
        public SendUrlShareUtil(UrlShareContent content)
        {
            _shareContent = content;
        }

        public void SendShareContent()
        { 
            ContactsChooserTask task = new ContactsChooserTask(ContactsChooserTask.ChooserType.RecentContacts);
            task.Show(OnContactSelectedCompleted);
        }
        
        void OnContactSelectedCompleted(string id, SessionType type)
        {
            _receieveId = id;
            _sessionType = type;
            CustomMessageBox messageBox = new CustomMessageBox();
            messageBox.ContentTemplate = Application.Current.Resources["ShareContentTemplate"] as DataTemplate;
            messageBox.Content = _shareContent;
            messageBox.Dismissed += messageBox_Dismissed;
            messageBox.Show();
        }

        /// <summary>
        /// Any additional words go out as a separate text message before the share message, so the
        /// recipient gets two messages when text was added.
        /// </summary>
        private void SendShareContentToCantacts(ShareContent content,string id, SessionType sessionType)
        {
            SessionService service = DataCenter.GetService<SessionService>();

            if (!String.IsNullOrEmpty(content.AdditionalWords))
            {
                service.SendTextMsg(content.AdditionalWords, id, sessionType, true);
            }

            service.SendShareContentMsg(content, id, sessionType, content.Thumb);
        }

        void messageBox_Dismissed(object sender, DismissedEventArgs e)
        {
            // Every other result sends nothing and shows no toast.
            switch (e.Result)
            {
                case CustomMessageBoxResult.LeftButton:
                    SendShareContentToCantacts(_shareContent, _receieveId, _sessionType);
                    SlidePrompt.Toast(AppResources.Current["ShareComplete"]);
                    break;
            }
        }
    }
}
