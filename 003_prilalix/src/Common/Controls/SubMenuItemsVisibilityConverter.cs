using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using prilalix.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Shows an element of a public-account menu item only when the item has sub menus. The menu
    /// builder leaves SubMenus null when a menu has none, so null or an empty array collapses it.
    /// </summary>
    public class SubMenuItemsVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            PublicAccountMenuData[] subMenus = value as PublicAccountMenuData[];
            if (subMenus == null || subMenus.Length == 0)
            {
                return Visibility.Collapsed;
            }
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
