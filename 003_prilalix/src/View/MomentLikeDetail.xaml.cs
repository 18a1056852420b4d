using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Everyone who liked a moment.
    /// </summary>
    public sealed partial class MomentLikeDetail : AwarePage
    {
        public MomentLikeDetail()
        {
            this.InitializeComponent();
            this.DataContext = new MomentLikeDetailVM();
        }
    }
}
