/*
 * Lets a binding pick one entry out of a collection. A missing key, an index out of range or an
 * unsupported source gives null instead of an exception.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Reads an entry of a dictionary or list: the parameter is the key or the index.
    /// </summary>
    public class IndexerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value == null || parameter == null)
                return null;
            // Dictionaries are checked before lists, so a type that implements both is read by
            // key.
            var dict = value as System.Collections.IDictionary;
            if (dict != null)
                return dict.Contains(parameter) ? dict[parameter] : null;
            var list = value as System.Collections.IList;
            if (list != null)
            {
                // XAML parameters arrive as strings, so "2" becomes index 2; non-numeric text
                // throws FormatException.
                int index = System.Convert.ToInt32(parameter);
                return index >= 0 && index < list.Count ? list[index] : null;
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
