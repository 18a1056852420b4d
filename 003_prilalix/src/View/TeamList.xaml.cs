using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The teams saved in the address book; a team opens its information page.
    /// </summary>
    public sealed partial class TeamList : AwarePage
    {
        public TeamList()
        {
            this.InitializeComponent();
            this.DataContext = new TeamListVM();
        }

        private void OnStartChatClick(object sender, RoutedEventArgs e)
        {
            // StartChat creates a team from the friends picked there.
            this.Frame.Navigate(typeof(StartChat));
        }
    }
}
