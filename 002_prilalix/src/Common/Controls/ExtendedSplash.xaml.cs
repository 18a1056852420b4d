using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using nbiz.provider;
using prilalix.Common.Utilities;
using prilalix.Service.Helpers;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// The first content of the window on a cold start: it keeps the system splash image where the
    /// system drew it, loads the services, and then puts the root frame in its place, opened on the
    /// beginners' guide at the first launch, on the home page when the last account signs in again
    /// by itself, and on the login page otherwise.
    /// </summary>
    public sealed partial class ExtendedSplash : UserControl
    {
        private readonly SplashScreen _splash;

        /// <summary>
        /// True when the app starts from its tile, false when a protocol link starts it. The app
        /// keeps no page state across runs besides the saved sign-in, so both take the same path.
        /// </summary>
        private readonly bool _loadState;

        public ExtendedSplash()
        {
            this.InitializeComponent();
        }

        public ExtendedSplash(SplashScreen splash, bool loadState)
            : this()
        {
            _splash = splash;
            _loadState = loadState;
            if (_splash != null)
            {
                PositionImage();
            }
            this.Loaded += ExtendedSplash_Loaded;
            // A cold start from the tile does not activate the window itself; the splash has to be
            // shown before the start work runs.
            Window.Current.Activate();
        }

        /// <summary>
        /// Puts the image where the system splash screen drew it, so the switch is not visible.
        /// </summary>
        private void PositionImage()
        {
            var location = _splash.ImageLocation;
            Canvas.SetLeft(SplashImage, location.X);
            Canvas.SetTop(SplashImage, location.Y);
            SplashImage.Width = location.Width;
            SplashImage.Height = location.Height;
            Canvas.SetLeft(SplashProgressRing, location.X + location.Width / 2 - 20);
            Canvas.SetTop(SplashProgressRing, location.Y + location.Height + 20);
        }

        private void ExtendedSplash_Loaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= ExtendedSplash_Loaded;
            LoginHelper.DoLoadServices();

            var rootFrame = new Frame();
            Window.Current.Content = rootFrame;
            if (SettingHelper.IsAppFirstLaunch())
            {
                rootFrame.Navigate(TypeExtensions.GetType("prilalix.View.BeginnersGuide"));
            }
            else if (LoginProvider.GetCurrentLoginData().auto_login_ == 1)
            {
                // The parameter asks the home page to sign in again; a redirection registered for
                // this start is followed once that sign-in succeeds.
                rootFrame.Navigate(TypeExtensions.GetType("prilalix.MainPage"), true);
            }
            else
            {
                rootFrame.Navigate(TypeExtensions.GetType("prilalix.View.LoginPage"));
            }
        }
    }
}
