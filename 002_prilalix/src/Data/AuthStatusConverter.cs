using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Shows progress UI (the parameter "Inverse" flips it) while an account is linking or syncing.
    /// </summary>
    public class AuthStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            bool visible = value is AuthStatus && ((AuthStatus)value == AuthStatus.kLinking || (AuthStatus)value == AuthStatus.kSyncStart);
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
