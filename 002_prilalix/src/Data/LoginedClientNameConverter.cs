/*
 * Maps a client type number to a localized display name from the app resources; it converts one
 * way only.
 */
using System;
using prilalix.Resources;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Name of a signed-in client type (1 PC, 2 Linux, else web) from the resources.
    /// </summary>
    public class LoginedClientNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Null counts as 0 and falls through to the web name, as does every number other than
            // 1 and 2; a negative number throws OverflowException in Convert.ToUInt32.
            uint client = value == null ? 0 : System.Convert.ToUInt32(value);
            if (client == 1)
                return AppResources.Current["PrilalixPCx"];
            if (client == 2)
                return AppResources.Current["PrilalixLinuxx"];
            return AppResources.Current["WebIMx"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
