using prilalix.Common.Controls;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The call balance, the call rules and the savings record, one pivot item each; the navigation
    /// parameter picks the first one shown.
    /// </summary>
    public sealed partial class VoipExtraInformation : AwarePage, ISupportJsonRPC
    {
        private readonly VoipExtraInformationVM _vm;

        public VoipExtraInformation()
        {
            this.InitializeComponent();
            _vm = new VoipExtraInformationVM();
            this.DataContext = _vm;
        }

        /// <summary>
        /// The balance item hosts the web page that makes JSON-RPC calls.
        /// </summary>
        public WebViewComponent WebViewComponent
        {
            get
            {
                foreach (var item in _vm.VoipExtraInformation)
                {
                    var remainingTime = item.DetailView as VoipRemainingTime;
                    if (remainingTime != null)
                    {
                        return remainingTime.GetWebViewComponent();
                    }
                }
                return null;
            }
        }
    }
}
