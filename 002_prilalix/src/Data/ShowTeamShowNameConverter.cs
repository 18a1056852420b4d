using System;
using nbiz.provider;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shows the sender's name above a message in a team session when the message is someone else's.
    /// </summary>
    public sealed class ShowTeamShowNameConverter : FrameworkElement, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var msg = value as SessionMsgData;
            bool visible = msg != null && msg.SessionType == SessionType.kSessionTypeTeam && msg.MsgPosUI == MsgPos.kMsgPosLeft;
            return visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
