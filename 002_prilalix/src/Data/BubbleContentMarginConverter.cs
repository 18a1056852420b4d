/*
 * Binding converter that turns a message's MsgPos into the content margin of its bubble, choosing
 * between two Thickness values set on the converter instance.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace prilalix.Data
{
    public sealed class BubbleContentMarginConverter : FrameworkElement, IValueConverter
    {
        public Thickness LeftBubbleContentMargin { get; set; }
        public Thickness RightBubbleContentMargin { get; set; }

        /// <summary>
        /// A null value throws before the cast. kMsgPosLeft gives LeftBubbleContentMargin and any
        /// other position gives RightBubbleContentMargin. Thickness is a struct, so a margin never
        /// set is a zero Thickness rather than null.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                throw new System.Exception("BubbleContentMarginConverter Value Null");
            }

            MsgPos pos = (MsgPos)value;
            if (pos == MsgPos.kMsgPosLeft)
            {
                return LeftBubbleContentMargin;
            }
            else
            {
                return RightBubbleContentMargin;
            }
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
