using System;
using Windows.UI.Xaml.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Shows the opened indicator of a public-account menu item while its sub menu is open
    /// (PublicAccountMenuData.SubMenuOpened); a closed sub menu or a non-bool value collapses it
    /// (the rule of VisibilityConverter for a bool).
    /// </summary>
    public class SubMenuOpenedIndicatorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            return new prilalix.Data.VisibilityConverter().Convert(value is bool && (bool)value, targetType, null, language);
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
