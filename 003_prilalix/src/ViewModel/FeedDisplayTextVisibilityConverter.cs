using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using prilalix.Data;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Class FeedDisplayTextVisibilityConverter.
    /// </summary>
    public class FeedDisplayTextVisibilityConverter : IValueConverter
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
            var visibility = Visibility.Collapsed; // TextBlock collapsed
            var sharedFeed = value as SnsFeedContent;
            // Text shows only when there is non-blank text, no images and no emoticon; any media
            // hides the TextBlock.
            if (sharedFeed != null && string.IsNullOrWhiteSpace(sharedFeed.DisplayText) == false)
            {
                if (sharedFeed.Images == null || sharedFeed.Images.Count == 0)
                {
                    if (sharedFeed.Emoticon == null)
                    {
                        visibility = Visibility.Visible; // TextBlock visible
                    }
                }
            }

            // The exact string "Inverse" swaps the result, so a binding can show the element
            // opposite to the text.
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
