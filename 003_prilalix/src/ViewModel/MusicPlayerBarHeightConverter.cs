using System;
using prilalix.Common.Controls;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Height of the music player bar above the chat list: the height given as parameter while
    /// music plays or is paused, 0 when nothing plays.
    /// </summary>
    public class MusicPlayerBarHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool shown = value is PlayState && ((PlayState)value == PlayState.PlayStart || (PlayState)value == PlayState.PlayPause);
            double height = 0;
            if (shown && parameter != null)
            {
                double.TryParse(parameter.ToString(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out height);
            }
            return height;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
