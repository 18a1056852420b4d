using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Writes a new moment: text, pictures, location, a voice clip or a sticker.
    /// </summary>
    public sealed partial class MomentPublish : AwarePage
    {
        public MomentPublish()
        {
            this.InitializeComponent();
            var vm = new MomentPublishVM();
            this.DataContext = vm;
            this.Loaded += (s, e) => vm.Onload();
        }
    }
}
