/*
 * Defines the event data that carries a message box's result when it is dismissed, and a Flyout
 * whose presenter is a bare ContentControl that stretches on both axes, so the flyout's Content
 * fills the space it is given.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace prilalix.Common.Controls
{
    public class DismissedEventArgs : EventArgs
    {
        public DismissedEventArgs(CustomMessageBoxResult result)
        {
            Result = result;
        }

        public CustomMessageBoxResult Result { get; private set; }
    }
    public class CustomFlyout : Flyout
    {

        /// <summary>
        /// Replaces the default flyout presenter; the returned control holds the flyout's current
        /// Content as its own content.
        /// </summary>
        protected override Control CreatePresenter()
        {
            var container = new ContentControl()
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                VerticalContentAlignment = VerticalAlignment.Stretch,
                Content = Content
            };
            return container;
        }
    }
}
