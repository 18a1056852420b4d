/*
 * A one-way XAML converter that turns a session message into its sender's display name through
 * UsersHelper.GetUserShowName. Anything that is not a SessionMsgData, or a message without a
 * SenderID, is shown as an empty string.
 */
using System;
using prilalix.Service.Helpers;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Name shown above a team message: the sender's shown name.
    /// </summary>
    public sealed class TeamShowNameConverter : FrameworkElement, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var msg = value as SessionMsgData;
            if (msg == null || string.IsNullOrEmpty(msg.SenderID))
                return string.Empty;
            return UsersHelper.GetUserShowName(msg.SenderID);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
