using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The public accounts the user follows; each opens its card.
    /// </summary>
    public sealed partial class PublicAccountList : AwarePage
    {
        public PublicAccountList()
        {
            this.InitializeComponent();
            var vm = new PublicAccountListVM();
            this.DataContext = vm;
            this.Loaded += (s, e) => vm.OnLoaded();
            this.Unloaded += (s, e) => vm.OnUnload();
        }
    }
}
