/*
 * Derives a result count from a collection's Count, a non-string sequence's first item, or the
 * value's parsed text, and maps a positive count to an empty tip.
 */
using System;
using System.Collections;
using Windows.UI.Xaml.Data;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Tip shown under a search: "no result" when the results (a collection or a count) are
    /// empty, nothing otherwise.
    /// </summary>
    public class SearchResultTipConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            int count = 0;
            if (value is ICollection)
            {
                count = (value as ICollection).Count;
            }
            else if (value is IEnumerable && !(value is string))
            {
                // Breaks after one item, so count is 0 or 1, without walking the whole sequence.
                foreach (var item in (IEnumerable)value)
                {
                    count++;
                    break;
                }
            }
            else if (value != null)
            {
                // Strings land here: "3" gives 3 and a failed parse gives 0, while null skips
                // every branch and also leaves 0.
                int.TryParse(value.ToString(), out count);
            }
            return count > 0 ? string.Empty : AppResources.Current["NoSearchResult"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotSupportedException();
        }
    }
}
