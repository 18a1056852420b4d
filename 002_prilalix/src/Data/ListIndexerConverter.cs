using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace prilalix.Data
{
    /// <summary>
    /// Reads the item of a list at the index given as parameter; a negative index counts from the end.
    /// </summary>
    public class ListIndexerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var list = value as System.Collections.IList;
            if (list == null || parameter == null)
                return null;
            int index = System.Convert.ToInt32(parameter);
            if (index < 0)
                index += list.Count;
            return index >= 0 && index < list.Count ? list[index] : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
