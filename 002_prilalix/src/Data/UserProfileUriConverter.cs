/*
 * Binding converter from a user id to a profile-card link under the app's own scheme; a non-string
 * or empty id gives null.
 */
using System;
using prilalix.Common.Utilities;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Link to the profile card of a user, from the user's id.
    /// </summary>
    public class UserProfileUriConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var uid = value as string;
            if (string.IsNullOrEmpty(uid))
                return null;
            // EscapeDataString keeps characters such as '&' or '=' in an id from splitting the
            // query.
            return new Uri(UriPrefix.Prilalix + "://userprofile?uid=" + Uri.EscapeDataString(uid));
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
