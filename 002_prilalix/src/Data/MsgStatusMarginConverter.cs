using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Margin of a message's status mark: it keeps its gap on the side of the bubble, left of my messages and right of the others'.
    /// </summary>
    public sealed class MsgStatusMarginConverter : FrameworkElement, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool mine = value is MsgPos && (MsgPos)value == MsgPos.kMsgPosRight;
            return mine ? new Thickness(0, 0, 8, 0) : new Thickness(8, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
