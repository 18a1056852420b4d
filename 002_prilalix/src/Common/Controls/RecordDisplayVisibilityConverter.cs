/*
 * Maps an AudioRecordStatus to a Visibility for binding: the recording display shows while a
 * recording is started, under way or being cancelled.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// The recording display is shown from the start of a recording until it stops.
    /// </summary>
    public class RecordDisplayVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Null, or any value that is not an AudioRecordStatus, falls through to Collapsed.
            if (value is AudioRecordStatus)
            {
                var status = (AudioRecordStatus)value;
                if (status == AudioRecordStatus.Started || status == AudioRecordStatus.Recording || status == AudioRecordStatus.Canceling)
                {
                    return Visibility.Visible;
                }
            }
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Always throws, so only one-way bindings can use this converter.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
