/*
 * A page that displays a team's QR code through TeamQRCodeVM. The view model is built from the
 * navigation parameter. Its save button renders the QrcodeArea element into a RenderTargetBitmap
 * and passes it to SaveImageUtil with a file name built from the team id. When a file save picker
 * continues, ContinueFileSavePicker renders the area again, writes it to the chosen file and
 * toasts a success or failure message.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.ViewModel;
using Windows.UI.Popups;
using prilalix.Common.Controls;
using nbiz.provider;
using Windows.Storage.Streams;
using Windows.Storage.Pickers;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.ApplicationModel.Activation;
using prilalix.Common.Utilities;
using prilalix.Resources;

namespace prilalix.View
{
    public partial class TeamQRCode : AwarePage, IFileSavePickerContinuable
    {
        /// <summary>
        /// Built only on the first navigation. Later navigations keep it and ignore their
        /// parameter.
        /// </summary>
        private TeamQRCodeVM _teamQRCodeVM;
        private string _teamID;

        public TeamQRCode()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(Windows.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            if (_teamQRCodeVM == null)
            {
                // The parameter is taken as the team id. A non-string parameter yields null
                // through the as cast.
                _teamID = e.Parameter as string;
                _teamQRCodeVM = new TeamQRCodeVM(_teamID);
                DataContext = _teamQRCodeVM;
            }

            base.OnNavigatedTo(e);
        }

        private async void SaveTeamQRCodeAsPicClicked(object sender, RoutedEventArgs e)
        {
            // With team id "42", this gives "TeamQRcode_42.png".
            string picName = string.Format("TeamQRcode_{0}.png", _teamID);
            RenderTargetBitmap originTargetBitmap = new RenderTargetBitmap();
            // RenderAsync must finish before the bitmap holds the rendered pixels, so it is
            // awaited before handing the bitmap on.
            await originTargetBitmap.RenderAsync(this.QrcodeArea);
            SaveImageUtil.SavePngImageToMobile(originTargetBitmap, picName);
        }

        #region Save image file of RenderTargetBitmap object

        /// <summary>
        /// Renders the area again instead of reusing the bitmap from the click handler, because
        /// that bitmap is not kept in a field. Being async void, the caller cannot await it.
        /// </summary>
        async public void ContinueFileSavePicker(FileSavePickerContinuationEventArgs args)
        {
            RenderTargetBitmap originTargetBitmap = new RenderTargetBitmap();
            await originTargetBitmap.RenderAsync(this.QrcodeArea);
            // Defaults to the failure text and switches to the saved text only when the save
            // reports true.
            var result = AppResources.Current["SaveToMobileFailed"];

            bool res = await SaveImageUtil.SaveRenderTargetBitmapToFile(args.File, originTargetBitmap);
            if (res)
            {
                result = AppResources.Current["QRcodePicSaved"];
            }
            SlidePrompt.Toast(result, 2000, null);
        }

        #endregion
    }
}
