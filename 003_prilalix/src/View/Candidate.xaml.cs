using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Friend requests: each can be opened, accepted or deleted, or all removed at once.
    /// </summary>
    public sealed partial class Candidate : AwarePage
    {
        public Candidate()
        {
            this.InitializeComponent();
            var vm = new CandidateVM();
            this.DataContext = vm;
            this.Loaded += (s, e) => vm.OnLoad();
            this.Unloaded += (s, e) => vm.OnUnload();
        }
    }
}
