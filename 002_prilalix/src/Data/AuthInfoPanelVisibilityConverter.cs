/*
 * Decides whether the auth-info panel is shown. The bound value's string form is parsed as an
 * unsigned integer, and only 1001 or 1002 give Visible. Any other number, or text that does not
 * parse, gives Collapsed. The value must be non-null, because ToString is called on it.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    public class AuthInfoPanelVisibilityConverter : IValueConverter
    {
        
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            uint result;
            Visibility visibility = Visibility.Collapsed;
            if (uint.TryParse(value.ToString(), out result))
            {
                switch (result)
                {
					// 服务号
					case 1001:
					// 企业号
					case 1002:
						visibility = Visibility.Visible;
                        break;

                    default:
                        break;
                }
            }
            
            return visibility;

        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Only one-way bindings are supported; converting back always throws.
            throw new NotImplementedException();
        }
    }
}
