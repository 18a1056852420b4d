#pragma warning disable 1591

namespace prilalix.View.Bubbles
{
    partial class PAImgTextBubble : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.UserControl bubble; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///View/Bubbles/PAImgTextBubble.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            bubble = (global::Windows.UI.Xaml.Controls.UserControl)this.FindName("bubble");
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 1:
                ((global::Windows.UI.Xaml.FrameworkElement)(target)).DataContextChanged += this.PAImgTextBubble_DataContextChanged;
                break;
            case 2:
                ((global::Windows.UI.Xaml.UIElement)(target)).Tapped += this.OnMessageItemTapped;
                break;
            case 3:
                ((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)(target)).Click += this.ForwardMessage;
                break;
            case 4:
                ((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)(target)).Click += this.CopyMessage;
                break;
            case 5:
                ((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)(target)).Click += this.DeleteMessage;
                break;
            case 6:
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.OnMessageButtonClicked;
                break;
            case 7:
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.OnMessageButtonClicked;
                break;
            case 8:
                ((global::Windows.UI.Xaml.UIElement)(target)).Tapped += this.OnMessageItemTapped;
                break;
            case 9:
                ((global::Windows.UI.Xaml.UIElement)(target)).Tapped += this.OnMessageItemTapped;
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
