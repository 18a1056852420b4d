using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// The record buttons are shown for the manual recording form and hidden for the automatic
    /// one, which starts and stops by itself.
    /// </summary>
    public class RecordButtonSetVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is AudioRecordFormUI && (AudioRecordFormUI)value == AudioRecordFormUI.Manul)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
