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
            this.DataContext = new StickerShopVM();
        }
    }
}
