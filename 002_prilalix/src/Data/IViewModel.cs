using Windows.UI.Xaml.Navigation;

namespace prilalix.Data
{
    /// <summary>
    /// What a page passes on to its view model (DataContext) while it is navigated.
    /// </summary>
    public interface IViewModel
    {
        void OnNavigatedTo(NavigationEventArgs e);

        void OnNavigatedFrom(NavigationEventArgs e);

        void OnNavigatingFrom(NavigatingCancelEventArgs e);
    }
}
