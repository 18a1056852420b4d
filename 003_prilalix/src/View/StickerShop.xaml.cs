using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The sticker shop: the sticker packages with their download state; a package opens its
    /// details.
    /// </summary>
    public sealed partial class StickerShop : AwarePage
    {
        public StickerShop()
        {
            this.InitializeComponent();
            StickerShopVM vm = new StickerShopVM();
            this.DataContext = vm;
            // Picks up the sticker downloads still running from an earlier visit or run.
            vm.DiscoverActiveDownload();
        }
    }
}
