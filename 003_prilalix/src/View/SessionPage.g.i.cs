#pragma warning disable 1591

namespace prilalix.View
{
    partial class SessionPage : global::prilalix.AwarePage, global::Windows.UI.Xaml.Markup.IComponentConnector
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::prilalix.AwarePage page; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::Windows.UI.Xaml.Controls.Grid LayoutRoot; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::prilalix.Common.Controls.RefreshableListView MsgListView; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::prilalix.Common.Controls.PublicAccountMenuUI PublicAccountMenuPanel; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::prilalix.Common.Controls.CustomTextBox InputBox; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private global::prilalix.Common.Controls.AudioRecordPanel AudioRecordPanel; 
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        private bool _contentLoaded;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;

            _contentLoaded = true;
            global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri("ms-appx:///View/SessionPage.xaml"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);

            page = (global::prilalix.AwarePage)this.FindName("page");
            LayoutRoot = (global::Windows.UI.Xaml.Controls.Grid)this.FindName("LayoutRoot");
            MsgListView = (global::prilalix.Common.Controls.RefreshableListView)this.FindName("MsgListView");
            PublicAccountMenuPanel = (global::prilalix.Common.Controls.PublicAccountMenuUI)this.FindName("PublicAccountMenuPanel");
            InputBox = (global::prilalix.Common.Controls.CustomTextBox)this.FindName("InputBox");
            AudioRecordPanel = (global::prilalix.Common.Controls.AudioRecordPanel)this.FindName("AudioRecordPanel");
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 4.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void Connect(int connectionId, object target)
        {
            switch(connectionId)
            {
            case 1:
                ((global::Windows.UI.Xaml.Controls.TextBlock)(target)).DoubleTapped += this.TextBubble_DoubleTapped;
                break;
            case 2:
                ((global::prilalix.Common.Controls.PublicAccountMenuUI)(target)).InputPanelChanged += this.PublicAccountMenuPanel_InputPanelChanged;
                break;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
