using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// One moment with its likes and comments.
    /// </summary>
    public sealed partial class MomentDetail : AwarePage
    {
        public MomentDetail()
        {
            this.InitializeComponent();
            this.DataContext = new MomentDetailVM();
        }
    }
}
