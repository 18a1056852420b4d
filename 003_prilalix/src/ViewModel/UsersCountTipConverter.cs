using System;
using System.Collections;
using Windows.UI.Xaml.Data;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Member count line of a team, e.g. "12 members"; the value is the count or the members.
    /// </summary>
    public class UsersCountTipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            long count = 0;
            if (value is ICollection)
            {
                count = (value as ICollection).Count;
            }
            else if (value != null)
            {
                long.TryParse(value.ToString(), out count);
            }
            return string.Format(AppResources.Current["UsersCountTipFormat"], count);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
