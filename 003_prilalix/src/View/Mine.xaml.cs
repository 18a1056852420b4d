/*
 * Holds the buttons of a home page section, each opening another page in the app's root frame.
 * Click handlers are wired by Connect in the generated part. Most buttons navigate to a page type
 * with no parameter. The moments button instead goes through MomentHelper with the current user's
 * id.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using nbiz.provider;
using prilalix.Data;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The me pivot item of the home page: the user's profile, QR code, own moments, stickers,
    /// purchases and settings.
    /// </summary>
    public sealed partial class Mine : UserControl
    {
        public Mine()
        {
            this.InitializeComponent();
        }

        private void OnMyDetailInfoClick(object sender, RoutedEventArgs e)
        {
            // As a UserControl it has no Frame of its own, so it navigates the window's root
            // content, which must be a Frame.
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(MyDetailInfo));
        }

        private void OnMyQRCodeClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(MyQRCode));
        }

        private void OnMyMomentClick(object sender, RoutedEventArgs e)
        {
            // Passes the signed-in uid with the user snser type, so it opens the user's own
            // moments.
            MomentHelper.NavigateToHomePage(PrilalixCoreProvider.GetUid(), SnserType.kSNSerTYpeUser);
        }

        private void OnStickerManageClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(StickerManagePage));
        }

        private void OnPurchaseRecordsClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(PurchaseRecords));
        }

        private void OnSettingClick(object sender, RoutedEventArgs e)
        {
            var frame = Window.Current.Content as Frame;
            frame.Navigate(typeof(Setting));
        }
    }
}
