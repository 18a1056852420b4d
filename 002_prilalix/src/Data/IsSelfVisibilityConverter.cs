/*
 * Shows or hides an element depending on whether a bound user id belongs to the current user; it
 * converts one way only.
 */
using System;
using nbiz.provider;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shows the element when the user id is the signed-in user's; "Inverse" flips it.
    /// </summary>
    public class IsSelfVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var uid = value as string;
            // The current id is fetched on every conversion. A null or empty id never counts as
            // the current user's, and "Inverse" is matched ignoring case.
            bool visible = !string.IsNullOrEmpty(uid) && uid == PrilalixCoreProvider.GetUid();
            if (string.Equals(parameter as string, "Inverse", StringComparison.OrdinalIgnoreCase))
                visible = !visible;
            return visible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
