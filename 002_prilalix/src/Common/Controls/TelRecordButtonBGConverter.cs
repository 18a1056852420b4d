/*
 * Turns a bool state into a background image for the phone record button. True gives
 * TelRecordBtnBG, false gives TelRecordBtnCancelBG and null gives null. ConvertBack throws.
 */
using System;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Common.Controls
{
    public class TelRecordButtonBGConverter : IValueConverter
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
                return Application.Current.Resources["TelRecordBtnBG"] as BitmapImage;
            }
            return Application.Current.Resources["TelRecordBtnCancelBG"] as BitmapImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
