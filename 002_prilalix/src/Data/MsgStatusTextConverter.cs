using System;
using prilalix.Resources;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Text of a message's status mark (sending, failed, read receipt, voice message state) from the resources; nothing for Default.
    /// </summary>
    public sealed class MsgStatusTextConverter : FrameworkElement, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (!(value is MsgDataCustomLogStatus) || (MsgDataCustomLogStatus)value == MsgDataCustomLogStatus.Default)
                return string.Empty;
            return AppResources.Current["MsgStatus" + value.ToString()];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
