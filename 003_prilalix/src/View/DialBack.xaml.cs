using Windows.UI.Xaml.Controls;

namespace prilalix.View
{
    /// <summary>
    /// The content of the call-back popup that DialBackTask shows while the server calls the user
    /// back.
    /// </summary>
    public sealed partial class DialBack : UserControl
    {
        public DialBack()
        {
            this.InitializeComponent();
        }
    }
}
