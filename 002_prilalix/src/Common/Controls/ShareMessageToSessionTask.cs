/*
 * Forwards a message to a session the user picks. The static helpers wrap a card, image, video or
 * sticker in a ForwardedMessage, and SendToTargetSession shows a contact chooser whose callback
 * navigates to the SessionPage. The forwarded message travels in the navigation parameters under
 * "forward", together with the chosen id and session type. The sending itself happens on that page
 * rather than here.
 */
using System;
using nbiz.provider;
using Windows.Storage;
using Windows.Storage.Streams;
using prilalix.Data;
using prilalix.Service;
using Windows.UI.Xaml;
using prilalix.View;
using prilalix.Resources;
using prilalix.Da;
using Windows.UI.Xaml.Controls;
using prilalix.Common.Utilities;

namespace prilalix.Common.Controls
{
    public class ShareMessageToSessionTask
    {
        private ForwardedMessage _message;
        public ShareMessageToSessionTask(ForwardedMessage msg)
        {
            _message = msg;
        }

        public void SendToTargetSession()
        {
            //弹出发送对象选择的菜单，用户选择发生的对象。
            var task = new ContactsChooserTask();
            // For a card, the contact whose ID the card carries is excluded from the chooser; this
            // relies on MessageContent being a UserCardMsgInfo whenever the type is MsgTypeCard.
            if (_message.MessageType == SessionMsgType.MsgTypeCard)
            {
                var cardInfo = _message.MessageContent as UserCardMsgInfo;
                task.AddExcludedFriend(cardInfo.ID);
            }
            task.Show(this.NavigateToSessionPage);
        }

        /// <summary>
        /// Called back by the chooser. The page type is looked up by its name string, and the
        /// current window content is expected to be a Frame.
        /// </summary>
        private void NavigateToSessionPage(String id, SessionType type)
        {
            var parameter = new ParameterDictionary();
            parameter["id"] = id;
            parameter["stype"] = type;
            parameter["forward"] = _message;
            var frame = Window.Current.Content as Frame;
            frame.Navigate(TypeExtensions.GetType("prilalix.View.SessionPage"), parameter);
        }

        public static void ShareCard(UserCardMsgInfo cardInfo)
        {
            var forwardedMessage = new ForwardedMessage();
            forwardedMessage.MessageType = SessionMsgType.MsgTypeCard;
            forwardedMessage.MessageContent = cardInfo;

            var subtask = new ShareMessageToSessionTask(forwardedMessage);
            subtask.SendToTargetSession();

            // The report does not depend on what the user picks in the chooser; it is made for
            // every public-account card passed here.
            if (cardInfo.CardType == UserCardType.PublicAccount)
            {
                EventStatistics.ReportEvent(InteractionEvent.PublicAccount.PACardSendFriend, null);
            }
        }

        public static void ShareImage(string localPath, string url)
        {
            var forwardedMessage = new ForwardedMessage();
            forwardedMessage.MessageType = SessionMsgType.MsgTypeImages;
            // Image content is a pair: Item1 is the local file path and Item2 is the source URL.
            forwardedMessage.MessageContent = new Tuple<String, String>(localPath, url);
            var subtask = new ShareMessageToSessionTask(forwardedMessage);
            subtask.SendToTargetSession();
        }

        public static void ShareSessionVideoMsg(SessionMsgData data)
        {
            var forwardedMessage = new ForwardedMessage();
            forwardedMessage.MessageType = SessionMsgType.MsgTypeVideo;
            forwardedMessage.MessageContent = data;

            var subtask = new ShareMessageToSessionTask(forwardedMessage);
            subtask.SendToTargetSession();
        }

        public static void SendSticker(String stickerName)
        {
            var forwardedMessage = new ForwardedMessage();
            forwardedMessage.MessageType = SessionMsgType.MsgTypeSticker;
            // Stickers are forwarded by name only.
            forwardedMessage.MessageContent = stickerName;

            var subtask = new ShareMessageToSessionTask(forwardedMessage);
            subtask.SendToTargetSession();
        }
    }
}
