using System.ComponentModel;
using Windows.Graphics.Display;
using Windows.Phone.UI.Input;
using Windows.UI.Xaml.Navigation;
using prilalix.Common;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Data
{
    /// <summary>
    /// Base of the view models that pages take as DataContext: property change notification,
    /// the page's navigation hooks and the hardware back key.
    /// </summary>
    public class BaseViewModel : NotificationObject, IViewModel
    {
        /// <summary>
        /// Set while the page of this view model is shown (between OnNavigatedTo and
        /// OnNavigatedFrom).
        /// </summary>
        protected bool bPageShown;

        private bool orientation_hooked_;

        public BaseViewModel(bool firstload = false)
        {
            IsFirstLoad = firstload;
        }

        /// <summary>
        /// True until the page of a view model built with firstload has been shown once.
        /// </summary>
        public bool IsFirstLoad { get; protected set; }

        /// <summary>
        /// When set, a back key press that the view model does not cancel takes the frame back
        /// from here, and the press is marked handled.
        /// </summary>
        public bool AutoGoBack { get; set; }

        public virtual void OnNavigatedTo(NavigationEventArgs e)
        {
            bPageShown = true;
            if (!orientation_hooked_)
            {
                DisplayInformation.GetForCurrentView().OrientationChanged += OnOrientationChanged;
                orientation_hooked_ = true;
            }
        }

        public virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
            bPageShown = false;
            IsFirstLoad = false;
            if (orientation_hooked_)
            {
                DisplayInformation.GetForCurrentView().OrientationChanged -= OnOrientationChanged;
                orientation_hooked_ = false;
            }
        }

        public virtual void OnNavigatingFrom(NavigatingCancelEventArgs e)
        {
        }

        /// <summary>
        /// Called with the raw hardware event first; setting e.Handled keeps the page.
        /// </summary>
        public virtual void OnBackPressed(object sender, BackPressedEventArgs e)
        {
        }

        /// <summary>
        /// Called when the back key is pressed and not yet handled; setting Cancel keeps the page.
        /// </summary>
        public virtual void OnBackKeyPress(CancelEventArgs e)
        {
        }

        public virtual void OnOrientationChanged(DisplayInformation sender, object args)
        {
        }

        /// <summary>
        /// The app passes every hardware back press to the view model of the page shown.
        /// </summary>
        public void HardwareButtons_BackPressed(object sender, BackPressedEventArgs e)
        {
            OnBackPressed(sender, e);
            if (e.Handled)
                return;

            var args = new CancelEventArgs();
            OnBackKeyPress(args);
            if (args.Cancel)
            {
                e.Handled = true;
                return;
            }

            if (AutoGoBack)
            {
                var frame = Window.Current.Content as Frame;
                if (frame != null && frame.CanGoBack)
                {
                    e.Handled = true;
                    frame.GoBack();
                }
            }
        }
    }
}
