#pragma warning disable 1591

namespace prilalix.Common.Controls
{
    partial class PublicAccountMenuUI : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.UserControl MenuUIContainer; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Media.Animation.Storyboard ShowMenuPanelAnimation; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Media.Animation.Storyboard HideMenuPanelAnimation; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Media.Animation.Storyboard OpenSubMenuAnimation; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Media.Animation.Storyboard CloseSubMenuAnimation; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Media.TranslateTransform RootScaleTransform; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Primitives.Popup SubMenuPopupWnd; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid SwitchInputeStateGrid; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.ItemsControl MenuItemsControl; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///Common/Controls/PublicAccountMenuUI.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            MenuUIContainer = (global::Windows.UI.Xaml.Controls.UserControl)this.FindName("MenuUIContainer");
            ShowMenuPanelAnimation = (global::Windows.UI.Xaml.Media.Animation.Storyboard)this.FindName("ShowMenuPanelAnimation");
            HideMenuPanelAnimation = (global::Windows.UI.Xaml.Media.Animation.Storyboard)this.FindName("HideMenuPanelAnimation");
            OpenSubMenuAnimation = (global::Windows.UI.Xaml.Media.Animation.Storyboard)this.FindName("OpenSubMenuAnimation");
            CloseSubMenuAnimation = (global::Windows.UI.Xaml.Media.Animation.Storyboard)this.FindName("CloseSubMenuAnimation");
            RootScaleTransform = (global::Windows.UI.Xaml.Media.TranslateTransform)this.FindName("RootScaleTransform");
            SubMenuPopupWnd = (global::Windows.UI.Xaml.Controls.Primitives.Popup)this.FindName("SubMenuPopupWnd");
            SwitchInputeStateGrid = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("SwitchInputeStateGrid");
            MenuItemsControl = (global::Windows.UI.Xaml.Controls.ItemsControl)this.FindName("MenuItemsControl");
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 1:
                ((global::Windows.UI.Xaml.UIElement)(target)).Tapped += this.SwitchToNormalInput;
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
