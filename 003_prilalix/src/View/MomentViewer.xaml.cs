using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The pictures of a moment, full screen, given by a MomentViewerNavigationParam.
    /// </summary>
    public sealed partial class MomentViewer : AwarePage
    {
        public MomentViewer()
        {
            this.InitializeComponent();
            this.DataContext = new MomentViewerVM();
        }
    }
}
