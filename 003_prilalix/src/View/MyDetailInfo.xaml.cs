using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;
using prilalix.ViewModel;

namespace prilalix.View
{
    /// <summary>
    /// The user's own profile: head icon, name, gender, region and signature, each changed from
    /// here.
    /// </summary>
    public sealed partial class MyDetailInfo : AwarePage, IFileOpenPickerContinuable
    {
        private readonly MyDetailInfoVM _vm;

        public MyDetailInfo()
        {
            this.InitializeComponent();
            _vm = new MyDetailInfoVM();
            this.DataContext = _vm;
            this.Loaded += (s, e) => _vm.OnLoaded();
            this.Unloaded += (s, e) => _vm.OnUnload();
        }

        /// <summary>
        /// The picked head icon arrives here when the app resumes from the file picker.
        /// </summary>
        public void ContinueFileOpenPicker(FileOpenPickerContinuationEventArgs args)
        {
            _vm.ContinueFileOpenPicker(args);
        }

        private void OnPhotoClick(object sender, RoutedEventArgs e)
        {
            _vm.OpenPhotoSelector();
        }

        private void OnNameClick(object sender, RoutedEventArgs e)
        {
            _vm.ModifyName();
        }

        private void OnGenderClick(object sender, RoutedEventArgs e)
        {
            _vm.ModifyGender();
        }

        private void OnRegionClick(object sender, RoutedEventArgs e)
        {
            _vm.ModifyRegion();
        }

        private void OnSignatureClick(object sender, RoutedEventArgs e)
        {
            _vm.ModifySignature();
        }
    }
}
