using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The teams saved in the address book; a team opens its information page.
    /// </summary>
    public sealed partial class TeamList : AwarePage
    {
        public TeamList()
        {
            this.InitializeComponent();
            this.DataContext = new TeamListVM();
        }
    }
}
