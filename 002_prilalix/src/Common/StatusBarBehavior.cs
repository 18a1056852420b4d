/*
 * Pushes five bindable values onto StatusBar.GetForCurrentView(). OnAttached writes them all at
 * once, then each property's change callback writes just that value. The callbacks are static and
 * ignore which behavior raised them, so they act on the current view's status bar even before
 * attachment, and two behaviors on one view overwrite each other.
 */
using System;
using Windows.UI;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;

namespace prilalix.Common
{
    /// <summary>
    /// Sets the phone's status bar from a page: shown or hidden, its background colour and opacity
    /// and its foreground colour. Each value is applied when it changes and all of them when the
    /// behavior is attached.
    /// </summary>
    public class StatusBarBehavior : Behavior<DependencyObject>
    {
        /// <summary>
        /// Defaults to true, so attaching a behavior with IsVisible unset shows the status bar.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register("IsVisible", typeof(bool), typeof(StatusBarBehavior), new PropertyMetadata(true, OnIsVisibleChanged));

        /// <summary>
        /// OnAttached writes this value unconditionally, so leaving it unset sets the background
        /// opacity to 0.
        /// </summary>
        public static readonly DependencyProperty BackgroundOpacityProperty =
            DependencyProperty.Register("BackgroundOpacity", typeof(double), typeof(StatusBarBehavior), new PropertyMetadata(0d, OnBackgroundOpacityChanged));

        /// <summary>
        /// A colour set in markup to default(Color) raises no change callback, since the value did
        /// not change, but OnAttached still applies it because it is a local value.
        /// </summary>
        public static readonly DependencyProperty ForegroundColorProperty =
            DependencyProperty.Register("ForegroundColor", typeof(Color), typeof(StatusBarBehavior), new PropertyMetadata(default(Color), OnForegroundColorChanged));

        public static readonly DependencyProperty BackgroundColorProperty =
            DependencyProperty.Register("BackgroundColor", typeof(Color), typeof(StatusBarBehavior), new PropertyMetadata(default(Color), OnBackgroundColorChanged));

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public double BackgroundOpacity
        {
            get { return (double)GetValue(BackgroundOpacityProperty); }
            set { SetValue(BackgroundOpacityProperty, value); }
        }

        public Color ForegroundColor
        {
            get { return (Color)GetValue(ForegroundColorProperty); }
            set { SetValue(ForegroundColorProperty, value); }
        }

        public Color BackgroundColor
        {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            // ApplyVisibility is not awaited, so OnAttached goes on and writes the colours below
            // before the show or hide finishes.
            ApplyVisibility(this.IsVisible);
            StatusBar statusBar = StatusBar.GetForCurrentView();
            statusBar.BackgroundOpacity = this.BackgroundOpacity;
            // Colours never set keep the status bar's own.
            if (ReadLocalValue(ForegroundColorProperty) != DependencyProperty.UnsetValue)
            {
                statusBar.ForegroundColor = this.ForegroundColor;
            }
            if (ReadLocalValue(BackgroundColorProperty) != DependencyProperty.UnsetValue)
            {
                statusBar.BackgroundColor = this.BackgroundColor;
            }
        }

        /// <summary>
        /// Being async void, the caller cannot wait for ShowAsync or HideAsync to finish or observe
        /// their failure.
        /// </summary>
        private static async void ApplyVisibility(bool isVisible)
        {
            if (isVisible)
            {
                await StatusBar.GetForCurrentView().ShowAsync();
            }
            else
            {
                await StatusBar.GetForCurrentView().HideAsync();
            }
        }

        private static void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Runs only when IsVisible actually changes, such as false to true; setting true again
            // calls nothing.
            ApplyVisibility((bool)e.NewValue);
        }

        private static void OnBackgroundOpacityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StatusBar.GetForCurrentView().BackgroundOpacity = (double)e.NewValue;
        }

        private static void OnForegroundColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StatusBar.GetForCurrentView().ForegroundColor = (Color)e.NewValue;
        }

        private static void OnBackgroundColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            StatusBar.GetForCurrentView().BackgroundColor = (Color)e.NewValue;
        }
    }
}
