using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Data;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The discover pivot item of the home page: friends' moments, the scanner, public accounts,
    /// search and the sticker shop.
    /// </summary>
    public sealed partial class LookFor : UserControl
    {
        public LookFor()
        {
            this.InitializeComponent();
        }

        private void OnMomentClick(object sender, RoutedEventArgs e)
        {
            // The zero snser stands for the moments of all friends.
            MomentHelper.NavigateToHomePage(Constant.kSnserZero.Uid, Constant.kSnserZero.SnserType);
        }

        private void OnScanClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(Scan));
        }

        private void OnLookForPublicAccountsClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(LookForPublicAccounts));
        }

        private void OnSearchClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(Search));
        }

        private void OnStickerShopClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(StickerShop));
        }
    }
}
