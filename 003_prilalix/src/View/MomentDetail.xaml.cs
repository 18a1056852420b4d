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

        /// <summary>
        /// A pull past the end of the moment loads its older comments (MomentDetailVM).
        /// </summary>
        private void OnStretchingCompleted(object sender, System.EventArgs e)
        {
            (this.DataContext as MomentDetailVM).OnStretchingCompleted(sender, e as prilalix.Common.Controls.StretchingCompletedEventArgs);
        }
    }
}
