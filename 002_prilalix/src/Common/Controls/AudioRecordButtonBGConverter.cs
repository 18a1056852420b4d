/*
 * Turns a bool record-button state into a background image from the application resources. True
 * gives AudioRecordBtnBG, false gives AudioRecordBtnCancelBG and null gives null. The conversion
 * is one-way, because ConvertBack throws.
 */
using System;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Common.Controls
{
    public class AudioRecordButtonBGConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }
            // A value that is neither null nor a bool throws on this cast.
            var status = (bool)value;
            if (status)
            {
                return Application.Current.Resources["AudioRecordBtnBG"] as BitmapImage;
            }
            return Application.Current.Resources["AudioRecordBtnCancelBG"] as BitmapImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
