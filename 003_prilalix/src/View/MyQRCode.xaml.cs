/*
 * Displays the user's QR code through a view model that is hooked to the page's load and unload
 * events, and forwards style-change and reset clicks to it. Saving renders QrcodeArea into a
 * bitmap and writes it as a PNG. The file-save-picker continuation renders the area again, writes
 * it to the chosen file, and shows a toast for success or failure.
 */
using System;
using System.Windows;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Resources;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage.Streams;
using Windows.UI.ViewManagement;
using Windows.ApplicationModel.Activation;

namespace prilalix.View
{
    public partial class MyQRCode : AwarePage, IFileSavePickerContinuable
    {
        public MyQRCode()
        {
            InitializeComponent();
            var vm = new prilalix.ViewModel.MyQRCodeVM();
            this.DataContext = vm;
            this.Loaded += vm.OnLoaded;
            this.Unloaded += vm.OnUnload;
        }

        private void OnChangeStyleClick(object sender, RoutedEventArgs e)
        {
            (this.DataContext as prilalix.ViewModel.MyQRCodeVM).ChangeQRStyle();
        }

        private void OnResetClick(object sender, RoutedEventArgs e)
        {
            (this.DataContext as prilalix.ViewModel.MyQRCodeVM).ResetQRCode();
        }

        private async void SaveMyQRCodeAsPicClicked(object sender, RoutedEventArgs e)
        {
            // Ticks give each snapshot a distinct file name.
            string picName = string.Format("PrilalixQRcodeSnapshot_{0}.png", DateTime.Now.Ticks);
            RenderTargetBitmap bitmap = new RenderTargetBitmap();
            await bitmap.RenderAsync(QrcodeArea);

            Common.Utilities.SaveImageUtil.SavePngImageToMobile(bitmap, picName);
        }

        public async void ContinueFileSavePicker(FileSavePickerContinuationEventArgs args)
        {
            // A null File means the picker returned no file, so nothing is written and no toast
            // appears.
            if (args.File != null)
            {
                RenderTargetBitmap bitmap = new RenderTargetBitmap();
                await bitmap.RenderAsync(QrcodeArea);
                // The toast defaults to the failure text and switches to the success text only
                // when the write returns true.
                string toastStr = AppResources.Current["SaveToMobileFailed"];
                
                bool res = await SaveImageUtil.SaveRenderTargetBitmapToFile(args.File, bitmap);

                if (res)
                    toastStr = AppResources.Current["QRcodePicSaved"];

                SlidePrompt.Toast(toastStr, 2000);
            }
        }
    }
}
