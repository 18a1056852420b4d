using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Length of a voice or video message, given in milliseconds (SessionMsgData.MediaDuration, SnsFeedAudio.Duration: the
    /// recorder's seconds times 1000), written in whole seconds with the parameter as format (seconds followed by a double
    /// prime when none is given).
    /// </summary>
    public sealed class MediaDurationStringFormatConverter : FrameworkElement, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            long seconds = value == null ? 0 : System.Convert.ToInt64(value) / 1000;
            if (seconds < 0)
                seconds = 0;
            var format = parameter as string;
            return string.Format(string.IsNullOrEmpty(format) ? "{0}\"" : format, seconds);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
