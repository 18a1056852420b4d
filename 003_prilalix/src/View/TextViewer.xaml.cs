using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Shows a text given as the navigation parameter, full screen and selectable.
    /// </summary>
    public sealed partial class TextViewer : AwarePage
    {
        public TextViewer()
        {
            this.InitializeComponent();
            this.DataContext = new TextViewerVM();
        }
    }
}
