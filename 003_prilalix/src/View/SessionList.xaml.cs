using System.ComponentModel;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The chats pivot item of the home page; its DataContext is the home page's HomePivotVM.
    /// </summary>
    public sealed partial class SessionList : UserControl
    {
        public SessionList()
        {
            this.InitializeComponent();
            this.DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            var vm = args.NewValue as HomePivotVM;
            if (vm != null)
            {
                vm.PropertyChanged += OnViewModelPropertyChanged;
            }
        }

        /// <summary>
        /// "Select all" checks every chat; pressed again, it clears them.
        /// </summary>
        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var vm = sender as HomePivotVM;
            if (e.PropertyName != "IsSessionListAllSelected" || vm.SessionListSelectionMode != ListViewSelectionMode.Multiple)
            {
                return;
            }
            if (vm.IsSessionListAllSelected)
            {
                SessionListView.SelectAll();
            }
            else if (SessionListView.SelectedItems.Count == SessionListView.Items.Count)
            {
                SessionListView.SelectedItems.Clear();
            }
        }

        /// <summary>
        /// A ListView's SelectedItems can't be bound: the checked chats are handed to the view model
        /// here. A chat unchecked after "select all" leaves the others checked, not all.
        /// </summary>
        private void OnSessionListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var vm = DataContext as HomePivotVM;
            if (vm == null)
            {
                return;
            }
            vm.SessionListSelectedItems = SessionListView.SelectedItems.ToList();
            if (vm.IsSessionListAllSelected && SessionListView.SelectedItems.Count < SessionListView.Items.Count)
            {
                vm.IsSessionListAllSelected = false;
            }
        }
    }
}
