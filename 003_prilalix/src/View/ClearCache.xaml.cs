/*
 * Builds one ClearCacheVM per page as its DataContext, forwards the page's Loaded and Unloaded
 * events to it, and leaves the clearing to it.
 */
using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Shows the size of the cached files and clears them.
    /// </summary>
    public sealed partial class ClearCache : AwarePage
    {
        private readonly ClearCacheVM _vm;

        public ClearCache()
        {
            this.InitializeComponent();
            _vm = new ClearCacheVM();
            this.DataContext = _vm;
            // The handlers are lambdas because OnLoaded and OnUnload take no event arguments.
            this.Loaded += (s, e) => _vm.OnLoaded();
            this.Unloaded += (s, e) => _vm.OnUnload();
        }

        private void OnClearClick(object sender, RoutedEventArgs e)
        {
            _vm.ClearCachedFiles();
        }
    }
}
