using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Visible when the bound AudioRecordFormUI is the one named by the parameter ("Manul" or
    /// "Auto", in any case), Collapsed otherwise.
    /// </summary>
    public class RecordFormUIConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var name = parameter as string;
            if (!(value is AudioRecordFormUI) || string.IsNullOrEmpty(name))
            {
                return Visibility.Collapsed;
            }
            return string.Equals(value.ToString(), name, StringComparison.OrdinalIgnoreCase) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
