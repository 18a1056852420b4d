using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Common.Utilities;
using prilalix.Service.Helpers;

namespace prilalix.View
{
    /// <summary>
    /// The call rules page of the call service, loaded the first time the control is shown.
    /// </summary>
    public sealed partial class VoipSpecification : UserControl
    {
        private bool _navigated;

        public VoipSpecification()
        {
            this.InitializeComponent();
        }

        private void VoipSpecification_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_navigated)
            {
                _navigated = true;
                SpecificationWebView.NavigateToUrl(VoipHelper.AssembleYxCallDetailUrl() + Utils.GetVersionSuffix());
            }
        }
    }
}
