using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The comments and likes others left on the user's moments.
    /// </summary>
    public sealed partial class MomentComents : AwarePage
    {
        public MomentComents()
        {
            this.InitializeComponent();
            this.DataContext = new MomentCommentsVM();
        }
    }
}
