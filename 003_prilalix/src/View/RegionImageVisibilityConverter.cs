using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using prilalix.Data;

namespace prilalix.View
{
    /// <summary>
    /// Shows the "more" arrow of a region in the region selector only when the region has lower
    /// level regions to open.
    /// </summary>
    public class RegionImageVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            RegionInfo region = value as RegionInfo;
            if (region != null && region.LowerLevelRegions != null && region.LowerLevelRegions.Count > 0)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // One-way binding only.
            throw new NotSupportedException();
        }
    }
}
