using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// The application's DataTemplate whose key is the parameter followed by the bound value's text
    /// (for example parameter "Custom" and value "AudioCommentDataTemplate"); null when there is no
    /// value or no such template.
    /// </summary>
    public class ContentTemplateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null)
            {
                return null;
            }
            string key = (parameter == null ? string.Empty : parameter.ToString()) + value.ToString();
            object template;
            if (!Application.Current.Resources.TryGetValue(key, out template))
            {
                return null;
            }
            return template as DataTemplate;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
