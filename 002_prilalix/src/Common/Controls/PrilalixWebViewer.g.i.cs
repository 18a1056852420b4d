#pragma warning disable 1591

namespace prilalix.Common.Controls
{
    partial class PrilalixWebViewer : global::prilalix.AwarePage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.TextBlock PageTitleTextblock; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::prilalix.Common.Controls.WebViewComponent WebViewer; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton AppBarBtnGoBack; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton AppBarBtnGoForward; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.AppBarButton AppBarBtnRefresh; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///prilalix.Core/Common/Controls/PrilalixWebViewer.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Nested);

            PageTitleTextblock = (global::Windows.UI.Xaml.Controls.TextBlock)this.FindName("PageTitleTextblock");
            WebViewer = (global::prilalix.Common.Controls.WebViewComponent)this.FindName("WebViewer");
            AppBarBtnGoBack = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("AppBarBtnGoBack");
            AppBarBtnGoForward = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("AppBarBtnGoForward");
            AppBarBtnRefresh = (global::Windows.UI.Xaml.Controls.AppBarButton)this.FindName("AppBarBtnRefresh");
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 1:
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.OnAppBarButtonClicked;
                break;
            case 2:
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.OnAppBarButtonClicked;
                break;
            case 3:
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.OnAppBarButtonClicked;
                break;
            case 4:
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ShareContentToSNS;
                break;
            case 5:
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.ShareContentToFriend;
                break;
            case 6:
                ((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)(target)).Click += this.LanuchDefaultBrowser;
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
