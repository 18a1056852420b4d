/*
 * Displays an IThumbnailedImage in the template's Image part, first as its thumbnail and then as
 * the full image. Both DataContextChanged and OnApplyTemplate go through Load, which records the
 * requested image in _shown. Every await is followed by a check against _shown, so a slower, older
 * load never overwrites a newer one.
 */
using System;
using Windows.Storage.Streams;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// Shows the IThumbnailedImage it is given as DataContext: the thumbnail at once, then the
    /// full image once it has been read. The default template (Themes/Generic.xaml) provides the
    /// Image named "Image".
    /// </summary>
    public class ThumbnailedImageViewer : Control
    {
        private Image _image;
        private IThumbnailedImage _shown;

        public ThumbnailedImageViewer()
        {
            this.DefaultStyleKey = typeof(ThumbnailedImageViewer);
            this.DataContextChanged += ThumbnailedImageViewer_DataContextChanged;
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _image = GetTemplateChild("Image") as Image;
            // DataContextChanged can fire before the template exists, when Load only records
            // _shown and returns; this call draws the image once the Image part is found.
            Load(this.DataContext as IThumbnailedImage);
        }

        private void ThumbnailedImageViewer_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            Load(args.NewValue as IThumbnailedImage);
        }

        private async void Load(IThumbnailedImage image)
        {
            _shown = image;
            if (_image == null)
            {
                return;
            }
            // Cleared first, so a null image, or one whose streams fail, never keeps the previous
            // item on screen.
            _image.Source = null;
            if (image == null)
            {
                return;
            }
            try
            {
                using (IRandomAccessStream thumbnail = await image.GetThumbnailImage())
                {
                    if (thumbnail != null && _shown == image)
                    {
                        var bitmap = new BitmapImage();
                        await bitmap.SetSourceAsync(thumbnail);
                        // Rechecked after SetSourceAsync because another Load may have started
                        // during that await.
                        if (_shown == image) _image.Source = bitmap;
                    }
                }
                using (IRandomAccessStream full = await image.GetImage())
                {
                    if (full != null && _shown == image)
                    {
                        var bitmap = new BitmapImage();
                        await bitmap.SetSourceAsync(full);
                        if (_shown == image) _image.Source = bitmap;
                    }
                }
            }
            catch (Exception)
            {
                // A missing or unreadable file leaves whatever was shown so far.
            }
        }
    }
}
