/*
 * Binding converter that shows an element only for star friends or normal friends. It reads the
 * friend flag from the bound value's text form and works one way only.
 */
using System;
using Windows.UI.Xaml.Data;
using System.Windows;
using prilalix.Data;
using nbiz.provider;
using Windows.UI.Xaml;

namespace prilalix.ViewModel
{
    public class AliasNameVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            int i;
            // The bound value must render as an integer. Any other text collapses the element.
            if (!int.TryParse(value.ToString(), out i))
            {
                return Visibility.Collapsed;
            }
            if (i == (int)FriendBasicFlag.kStarFriend)
            {
                return Visibility.Visible;
            }
            if (i == (int)FriendBasicFlag.kNormalFriend)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
