/*
 * Loads a web view page from its markup with a CloudMusicVM as data context, and sends the web
 * view to the address passed when the page is newly navigated to.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Shows a cloud music page, whose address is the navigation parameter.
    /// </summary>
    public sealed partial class CloudMusicViewer : AwarePage
    {
        public CloudMusicViewer()
        {
            // This fills MusicWebView, so it must run before OnNavigatedTo uses it.
            this.InitializeComponent();
            this.DataContext = new CloudMusicVM();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            string url = e.Parameter as string;
            // Back and forward navigations skip this, so the page already shown is not reloaded; a
            // parameter that is not a string becomes null and is ignored.
            if (e.NavigationMode == NavigationMode.New && !string.IsNullOrEmpty(url))
            {
                MusicWebView.NavigateToUrl(url);
            }
            base.OnNavigatedTo(e);
        }
    }
}
