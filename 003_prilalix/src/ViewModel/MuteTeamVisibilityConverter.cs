using System;
using prilalix.Data;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Shows the muted-team mark while the team's new-message notification is off (the value is
    /// the team's NewMsgNotify).
    /// </summary>
    public class MuteTeamVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool notify = !(value is bool) || (bool)value;
            return new VisibilityConverter().Convert(notify, targetType, "Inverse", language);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
