using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// Scans a QR code with the camera, whose preview the view model drives through the capture
    /// element.
    /// </summary>
    public sealed partial class Scan : AwarePage
    {
        public Scan()
        {
            this.InitializeComponent();
            var vm = new ScanVM();
            vm.Preview = this.PreviewElement;
            this.DataContext = vm;
        }
    }
}
