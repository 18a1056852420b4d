/*
 * Shows the star background when the bound value's text parses to the star-friend or normal-friend
 * flag, and collapses it otherwise. Conversion back is not supported.
 */
using System;
using Windows.UI.Xaml.Data;
using prilalix.Data;
using nbiz.provider;
using Windows.UI.Xaml;

namespace prilalix.ViewModel
{
    public class StarBkgroundVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            int i;
            // Text that is not an integer collapses the element instead of throwing.
            if (!int.TryParse(value.ToString(), out i))
            {
                return Visibility.Collapsed;
            }
            if ((i == (int)FriendBasicFlag.kStarFriend || i == (int)FriendBasicFlag.kNormalFriend))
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
