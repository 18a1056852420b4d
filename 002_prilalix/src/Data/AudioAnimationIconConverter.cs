using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Animated voice icon while a voice message plays: the app resource for my side (right) or the other side.
    /// </summary>
    public class AudioAnimationIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool mine = value is MsgPos && (MsgPos)value == MsgPos.kMsgPosRight;
            return Application.Current.Resources[mine ? "AudioSelfAnimationIcon" : "AudioOtherAnimationIcon"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
