/*
 * Turns an AudioRecordStatus into a panel background brush. Canceling gives
 * AudioRecordCancelBrush, every other status gives AudioRecordBrush and null gives null.
 * ConvertBack throws.
 */
using System;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;

namespace prilalix.Common.Controls
{
    public class RecordDisplayPanelBGConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }
            var status = (AudioRecordStatus)value;
            // Only Canceling is treated differently, so any status added later falls through to
            // the normal brush.
            if (status!= AudioRecordStatus.Canceling)
            {
                return Application.Current.Resources["AudioRecordBrush"] as SolidColorBrush;
            }
            return Application.Current.Resources["AudioRecordCancelBrush"] as SolidColorBrush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
