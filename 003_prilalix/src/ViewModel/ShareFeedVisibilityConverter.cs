using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using prilalix.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Class ShareFeedVisibilityConverter.
    /// </summary>
    public class ShareFeedVisibilityConverter : IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="language">The language.</param>
        /// <returns>System.Object.</returns>
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visibility = Visibility.Collapsed;
            var sharedFeed = value as SnsFeedContent;
            // Visible only for a share with blank text and no images; a null or non-feed value
            // stays Collapsed.
            if (sharedFeed != null && sharedFeed.IsShare == true && string.IsNullOrWhiteSpace(sharedFeed.DisplayText) == true)
            {
                if (sharedFeed.Images == null || sharedFeed.Images.Count == 0)
                {
                    visibility = Visibility.Visible;
                }
            }

            // The exact string "Inverse" swaps Visible and Collapsed, letting one converter drive
            // both the placeholder and its alternative.
            var inverseFlag = parameter as string;
            if (string.IsNullOrWhiteSpace(inverseFlag) == false && inverseFlag == "Inverse")
            {
                if (visibility == Visibility.Collapsed)
                {
                    visibility = Visibility.Visible;
                }
                else if (visibility == Visibility.Visible)
                {
                    visibility = Visibility.Collapsed;
                }
            }
            return visibility;
        }

        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="language">The language.</param>
        /// <returns>System.Object.</returns>
        /// <exception cref="System.NotImplementedException"></exception>
        public object ConvertBack(object value, Type targetType, object parameter,
            string language)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
