/*
 * Binding converter that picks one of two brushes for a message bubble from its MsgPos value. The
 * left and right brushes are set on the converter instance.
 */
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace prilalix.Data
{
    public sealed class BubbleContentColorConverter : FrameworkElement, IValueConverter
	{
        public Brush LeftBubbleBrush { get; set; }
        public Brush RightBubbleBrush { get; set; }

        /// <summary>
        /// A null value throws before the cast. kMsgPosLeft maps to LeftBubbleBrush, and every
        /// other MsgPos value maps to RightBubbleBrush, not only the right position. A brush that
        /// was never set comes back null.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                throw new System.Exception("BubbleContentColorConverter Value Null");
            }

            MsgPos pos = (MsgPos)value;
            if (pos == MsgPos.kMsgPosLeft)
            {
                return LeftBubbleBrush;
            }
            else
            {
                return RightBubbleBrush;
            }
        }

        /// <summary>
        /// Throws on every call, so only one-way bindings can use this converter.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
	}
}
