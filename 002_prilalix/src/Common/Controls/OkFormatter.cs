using System;
using Windows.UI.Xaml.Data;
using prilalix.Resources;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Text of a selector's OK button: plain "Ok" while nothing is chosen, otherwise the count
    /// formatted into the "OkFormatter" resource, as ContactsSelector sets it by hand.
    /// </summary>
    public class OkFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            int count = System.Convert.ToInt32(value);
            if (count == 0)
            {
                return AppResources.Current["Ok"];
            }
            return string.Format(AppResources.Current["OkFormatter"], count);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }
}
