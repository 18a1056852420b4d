using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.View
{
    /// <summary>
    /// The calls pivot item of the home page: the call records and the dial box; its DataContext is
    /// the home page's HomePivotVM.
    /// </summary>
    public sealed partial class Voip : UserControl
    {
        public Voip()
        {
            this.InitializeComponent();
        }

        private void OnBalanceClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(VoipExtraInformation));
        }
    }
}
