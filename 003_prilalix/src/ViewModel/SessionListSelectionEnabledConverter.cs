/*
 * Turns a list's selection mode into an enabled flag: false for Multiple, true for every other
 * mode.
 */
using System;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
    public class SessionListSelectionEnabledConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Unboxing cast, so a value that is not a ListViewSelectionMode throws.
            var selectionMode = (ListViewSelectionMode)value;
            if (selectionMode == ListViewSelectionMode.Multiple)
            {
                return false;
            }

            return true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
