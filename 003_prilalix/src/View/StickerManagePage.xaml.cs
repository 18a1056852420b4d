using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The sticker packages the user has; each opens its details or is deleted.
    /// </summary>
    public sealed partial class StickerManagePage : AwarePage
    {
        public StickerManagePage()
        {
            this.InitializeComponent();
            this.DataContext = new StickerManagePageVM();
        }
    }
}
