using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The moments of a user, or of the user's friends; the navigation parameter names whose.
    /// </summary>
    public sealed partial class Moment : AwarePage
    {
        public Moment()
        {
            this.InitializeComponent();
            var vm = new MomentVM();
            this.DataContext = vm;
            this.Loaded += vm.Onload;
        }
    }
}
