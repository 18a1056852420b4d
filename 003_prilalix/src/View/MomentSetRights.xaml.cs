using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The moment privileges towards one friend, given by a MomentRightNavigationParam.
    /// </summary>
    public sealed partial class MomentSetRights : AwarePage
    {
        public MomentSetRights()
        {
            this.InitializeComponent();
            this.DataContext = new MomentSetRightsVM();
        }
    }
}
