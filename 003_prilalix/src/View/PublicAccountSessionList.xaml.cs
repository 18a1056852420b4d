using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The chats with public accounts; each opens its chat or is deleted.
    /// </summary>
    public sealed partial class PublicAccountSessionList : AwarePage
    {
        public PublicAccountSessionList()
        {
            this.InitializeComponent();
            var vm = new SessionListVM();
            this.DataContext = vm;
            this.Loaded += vm.Onloaded;
            this.Unloaded += vm.OnUnload;
        }
    }
}
