using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Data;
using prilalix.ViewModel;

namespace prilalix
{
    /// <summary>
    /// The home page: one pivot item per feature (chats, contacts, calls, discover, me), each
    /// showing the control its feature holds.
    /// </summary>
    public sealed partial class MainPage : AwarePage
    {
        private readonly HomePivotVM _vm;

        public MainPage()
        {
            this.InitializeComponent();
            _vm = new HomePivotVM();
            this.DataContext = _vm;
            this.Loaded += MainPage_Loaded;
        }

        /// <summary>
        /// A feature's control would otherwise take the feature as its DataContext from the pivot item;
        /// the controls that bring no view model of their own bind to the home page's.
        /// </summary>
        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (var feature in _vm.Features)
            {
                if (feature.UserControl != null
                    && feature.UserControl.ReadLocalValue(FrameworkElement.DataContextProperty) == DependencyProperty.UnsetValue)
                {
                    feature.UserControl.DataContext = _vm;
                }
            }
        }

        /// <summary>
        /// The app bar is the chats item's (AppBarStates); the other items show none. The pivot is
        /// locked while the chats are in multiple selection, so this starts the chats' bar afresh.
        /// </summary>
        private void OnHomePivotSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var feature = HomePivot.SelectedItem as Feature;
            _vm.AppBarStates = feature != null && feature.FetureType == FeatureType.kSessionList
                ? AppBarState.kSessionListInit : AppBarState.kInvisible;
        }
    }
}
