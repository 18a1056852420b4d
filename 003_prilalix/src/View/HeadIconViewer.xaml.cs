using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Shows a user's head icon full screen, given by uid.
    /// </summary>
    public sealed partial class HeadIconViewer : AwarePage
    {
        public HeadIconViewer()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // The navigation parameter is the user's uid.
            if (this.DataContext == null)
            {
                this.DataContext = new HeadIconViewerVM(e.Parameter as string);
            }
            base.OnNavigatedTo(e);
        }
    }
}
