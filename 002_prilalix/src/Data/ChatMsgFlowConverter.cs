using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// A message on the right (sent by me) flows right to left so its bubble sits on the right; every other position flows left to right.
    /// </summary>
    public class ChatMsgFlowConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return value is MsgPos && (MsgPos)value == MsgPos.kMsgPosRight ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
