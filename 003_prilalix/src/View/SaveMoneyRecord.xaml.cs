/*
 * Captures the on-screen grid as a PNG for sharing, and animates the grid's items in when the
 * control loads. A Share click renders ContentGrid, encodes it into a new temporary file, then
 * opens a dialog that either posts the local file through the web-view share helper or uploads it
 * first and sends the returned URL. The _savingPic flag blocks repeat clicks from capture until
 * that dialog is dismissed.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Graphics.Display;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Media.Imaging;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Http;
using prilalix.Resources;
using prilalix.ViewModel;

namespace prilalix.View
{
    public sealed partial class SaveMoneyRecord : UserControl
    {
        public SaveMoneyRecord()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// While true, Share returns at once, so only one capture and dialog run at a time.
        /// </summary>
        private bool _savingPic;

        /// <summary>
        /// Start delay of the first item's entrance animation, in milliseconds; AnimationInterval
        /// is added once per item index.
        /// </summary>
        private readonly int AnimationDelay;
        private readonly int AnimationInterval;

        private string GenerateFileName()
        {
            // Ticks make each capture's name distinct; if one ever repeats, ReplaceExisting in
            // Share overwrites the older file.
            return string.Format("VoipRecord_{0}.png", DateTime.Now.Ticks);
        }

        private async void Share(object sender, RoutedEventArgs e)
        {
            if (_savingPic)
                return;
            // Set before the first await, so a second click during the pending render is rejected.
            _savingPic = true;
            RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap();
            await renderTargetBitmap.RenderAsync(ContentGrid);
            // GetPixelsAsync returns BGRA8 bytes, the format given to the encoder below.
            var pixelBuffer = await renderTargetBitmap.GetPixelsAsync();
            var fileName = GenerateFileName();
            var outFile =
                await ApplicationData.Current.TemporaryFolder.CreateFileAsync(fileName, CreationCollisionOption.ReplaceExisting);
            using (var stream = await outFile.OpenAsync(FileAccessMode.ReadWrite))
            {
                var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);
                // Alpha is ignored, so the PNG is opaque; its size is the rendered pixel size,
                // tagged with the view's logical DPI on both axes.
                encoder.SetPixelData(
                    BitmapPixelFormat.Bgra8,
                    BitmapAlphaMode.Ignore,
                    (uint) renderTargetBitmap.PixelWidth,
                    (uint) renderTargetBitmap.PixelHeight,
                    DisplayInformation.GetForCurrentView().LogicalDpi,
                    DisplayInformation.GetForCurrentView().LogicalDpi,
                    pixelBuffer.ToArray());
                // The image is flushed before the using block closes the stream, and the path is
                // passed on only afterwards.
                await encoder.FlushAsync();
            }
            SharePicture(outFile.Path);
        }

        private void SharePicture(string filePath)
        {
            // The dialog body comes from the ShareDateTemplate resource, which must contain
            // buttons named ShareToSNSBtn and ShareToFrientBtn.
            var template = Resources["ShareDateTemplate"] as DataTemplate;
            var panel = template.LoadContent() as Panel;
            var msgBox = new CustomMessageBox();
            msgBox.Content = panel;
            var saveBtn = panel.FindName("ShareToSNSBtn") as Button;
            saveBtn.Click += (s, arrs) =>
            {
                msgBox.Hide();
                SharePictureToSNS(filePath);
            };
            var shareBtn = panel.FindName("ShareToFrientBtn") as Button;
            // The share is sent only with the URL the upload returns; a null or empty result shows
            // a failure toast and sends nothing.
            shareBtn.Click += async (s, args) =>
            {
                msgBox.Hide();
                var content = CreateImageShareContent(filePath);
                var fileUrl = await HttpRequestHelper.UploadFileToNOS(content.Thumb.FileUrl);
                if (string.IsNullOrEmpty(fileUrl))
                {
                    SlidePrompt.Toast("发送失败，请重试");
                }
                else
                {
                    content.Thumb.FileUrl = fileUrl;
                    var util = new SendUrlShareUtil(content);
                    util.SendShareContent();
                }
            };
            // Dismissal is the only place the flag is cleared, so Share stays blocked while the
            // dialog is open.
            msgBox.Dismissed += (s, args) => { _savingPic = false; };
            msgBox.Show();
        }

        /// <summary>
        /// Title and Source read the same resource string; Thumb.FileUrl holds whatever path or URL
        /// is passed in.
        /// </summary>
        private Data.UrlShareContent CreateImageShareContent(string filePath)
        {
            Data.UrlShareContent content = new Data.UrlShareContent();
            content.ContentType = Data.ShareContentType.VoiceCallRecord;
            content.Description = AppResources.Current["YxCallShareDescription"];
            content.Title = AppResources.Current["YxCallShareSource"];
            content.Source = AppResources.Current["YxCallShareSource"];
            content.Thumb = new Data.ThumbInfo();
            content.Thumb.FileUrl = filePath;
            return content;
        }

        private void SharePictureToSNS(string filePath)
        {
            var content = CreateImageShareContent(filePath);
            var shareHelper = new WebViewShareHelper();
            shareHelper.ShareWebViewContentToSNS(content);
        }

        private void SaveMoneyRecord_Loaded(object sender, RoutedEventArgs e)
        {
            // Child i starts hidden, centered for scaling, and begins animating at AnimationDelay
            // + i * AnimationInterval; with an interval of 100 ms the third child starts 200 ms
            // after the first.
            for (int i = 0; i < SaveMenodyItemsGrid.Children.Count; i++)
            {
                var child = SaveMenodyItemsGrid.Children[i];
                child.RenderTransformOrigin = new Point(0.5, 0.5);
                child.Opacity = 0;
                SetAnimation(child, AnimationDelay + i * AnimationInterval);
            }
        }

        /// <summary>
        /// Scales the target from 0 to 1 on both axes and fades it in over 250 ms on one ease-in
        /// quintic curve. The property paths resolve only if the target's RenderTransform is a
        /// CompositeTransform.
        /// </summary>
        private void SetAnimation(DependencyObject target, int beginTime)
        {
            var storyBoard = new Storyboard();
            var quinticEase = new QuinticEase();
            quinticEase.EasingMode = EasingMode.EaseIn;

            var scaleXAnimation = new DoubleAnimation();
            scaleXAnimation.From = 0;
            scaleXAnimation.To = 1;
            scaleXAnimation.BeginTime = TimeSpan.FromMilliseconds(beginTime);
            scaleXAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(250));
            scaleXAnimation.EasingFunction = quinticEase;
            Storyboard.SetTarget(scaleXAnimation, target);
            Storyboard.SetTargetProperty(scaleXAnimation, "(UIElement.RenderTransform).(CompositeTransform.ScaleX)");

            var scaleYAnimation = new DoubleAnimation();
            scaleYAnimation.From = 0;
            scaleYAnimation.To = 1;
            scaleYAnimation.BeginTime = TimeSpan.FromMilliseconds(beginTime);
            scaleYAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(250));
            scaleYAnimation.EasingFunction = quinticEase;
            Storyboard.SetTarget(scaleYAnimation, target);
            Storyboard.SetTargetProperty(scaleYAnimation, "(UIElement.RenderTransform).(CompositeTransform.ScaleY)");

            var opacityXAnimation = new DoubleAnimation();
            opacityXAnimation.From = 0;
            opacityXAnimation.To = 1;
            opacityXAnimation.BeginTime = TimeSpan.FromMilliseconds(beginTime);
            opacityXAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(250));
            opacityXAnimation.EasingFunction = quinticEase;
            Storyboard.SetTarget(opacityXAnimation, target);
            Storyboard.SetTargetProperty(opacityXAnimation, "(UIElement.Opacity)");

            storyBoard.Children.Add(scaleXAnimation);
            storyBoard.Children.Add(scaleYAnimation);
            storyBoard.Children.Add(opacityXAnimation);
            storyBoard.Begin();
        }
    }
}
