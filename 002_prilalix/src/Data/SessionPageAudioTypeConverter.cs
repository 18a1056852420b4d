using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Icon of the session page's audio output switch: earpiece when earphone mode is on, else the speaker.
    /// </summary>
    public class SessionPageAudioTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool earphone = value is bool && (bool)value;
            return Application.Current.Resources[earphone ? "EarphoneModeIcon" : "SpeakerModeIcon"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
