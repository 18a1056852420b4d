/*
 * A binding converter that picks the login-type tip text from a bool: true gives the
 * Chinese-account text, and false gives the foreign-account text.
 */
using Windows.UI.Xaml.Data;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    public class LoginTypeTipConverter : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, string language)
        {
            // The cast throws when the bound value is null or not a bool.
            bool isCurrentLanguage = (bool)value;
            if (isCurrentLanguage == false)
            {
                return AppResources.Current["ForeignAccountLogin"];
            }
            return AppResources.Current["ChineseAccountLogin"];
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, string language)
        {
            throw new System.NotImplementedException();
        }
    }
}
