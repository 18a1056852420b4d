using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Alignment of a message's status mark: right for my messages, left for the others'.
    /// </summary>
    public sealed class MsgStatusPosConverter : FrameworkElement, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool mine = value is MsgPos && (MsgPos)value == MsgPos.kMsgPosRight;
            return mine ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
