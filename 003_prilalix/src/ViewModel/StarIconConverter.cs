/*
 * Picks the foreground brush for a friend flag from the resources of the UserCard page shown in
 * the window's root frame. Star friends and normal friends each get their own brush. The converter
 * returns null when that page is not current, when the value is not an integer, or when the flag
 * is neither kind.
 */
using System;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Controls;
using prilalix.Data;
using nbiz.provider;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using prilalix.View;

namespace prilalix.ViewModel
{
    public class StarIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Brushes come from the page's own resources, so UserCard must define both keys.
            Frame rootFrame = Window.Current.Content as Frame;
            UserCard page = rootFrame.Content as UserCard;

            if (page == null)
            {
                return null;
            }

            int i;
            if (!int.TryParse(value.ToString(), out i))
            {
                return null;
            }
            
            SolidColorBrush brush = null;
            if (i == (int)FriendBasicFlag.kStarFriend)
            {
                brush = page.Resources["CloseFriendFlagForceground"] as SolidColorBrush;
            }
            else if (i == (int)FriendBasicFlag.kNormalFriend)
            {
                brush = page.Resources["NormaleFriendFlagForceground"] as SolidColorBrush;
            }

            // The as cast gives null if the resource is not a SolidColorBrush.
            return brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
