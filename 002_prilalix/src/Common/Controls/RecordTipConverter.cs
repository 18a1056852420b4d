using System;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Picks the tip shown while recording. The parameter holds two texts separated by '|': the
    /// first while recording, the second while the finger is in the cancel zone.
    /// </summary>
    public class RecordTipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var tips = (parameter as string ?? string.Empty).Split('|');
            bool canceling = value is AudioRecordStatus && (AudioRecordStatus)value == AudioRecordStatus.Canceling;
            if (canceling)
            {
                return tips.Length > 1 ? tips[1] : string.Empty;
            }
            return tips[0];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
