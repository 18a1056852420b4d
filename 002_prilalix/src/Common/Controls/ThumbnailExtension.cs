/*
 * Attached properties let XAML give a BitmapSource a thumbnail mode, size, options and a source
 * string. Only a change of Url does any work. Its callback reads the other three attached values
 * from the same object at that moment and passes them to ThumbnailHelper.RefreshImage. So mode,
 * size and options set after Url have no effect until Url changes again.
 */
using Windows.Storage.FileProperties;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;

namespace prilalix.Common.Controls
{
    public class ThumbnailExtension
    {
        /// <summary>
        /// Defaults to ListView; read only from inside the Url change callback.
        /// </summary>
        static readonly DependencyProperty ThumbnailModeProperty =
            DependencyProperty.RegisterAttached("ThumbnailMode", typeof(ThumbnailMode), typeof(ThumbnailExtension), new PropertyMetadata(ThumbnailMode.ListView));
        public static ThumbnailMode GetThumbnailMode(DependencyObject obj)
        {
            return (ThumbnailMode)obj.GetValue(ThumbnailModeProperty);
        }
        public static void SetThumbnailMode(DependencyObject obj, ThumbnailMode value)
        {
            obj.SetValue(ThumbnailModeProperty, value);
        }

        /// <summary>
        /// Defaults to 100 and is passed to RefreshImage cast to uint.
        /// </summary>
        static readonly DependencyProperty ThumbnailSizeProperty =
            DependencyProperty.RegisterAttached("ThumbnailSize", typeof(int), typeof(ThumbnailExtension), new PropertyMetadata(100));
        public static int GetThumbnailSize(DependencyObject obj)
        {
            return (int)obj.GetValue(ThumbnailSizeProperty);
        }
        public static void SetThumbnailSize(DependencyObject obj, int value)
        {
            obj.SetValue(ThumbnailSizeProperty, value);
        }

        /// <summary>
        /// Defaults to ResizeThumbnail.
        /// </summary>
        static readonly DependencyProperty ThumbnailOptionsProperty =
            DependencyProperty.RegisterAttached("ThumbnailOptions", typeof(ThumbnailOptions), typeof(ThumbnailExtension), new PropertyMetadata(ThumbnailOptions.ResizeThumbnail));
        public static ThumbnailOptions GetThumbnailOptions(DependencyObject obj)
        {
            return (ThumbnailOptions)obj.GetValue(ThumbnailOptionsProperty);
        }
        public static void SetThumbnailOptions(DependencyObject obj, ThumbnailOptions value)
        {
            obj.SetValue(ThumbnailOptionsProperty, value);
        }

        /// <summary>
        /// Registered with a change callback; the default empty string never triggers a refresh.
        /// </summary>
        static readonly DependencyProperty UrlProperty =
            DependencyProperty.RegisterAttached("Url", typeof(string), typeof(ThumbnailExtension), new PropertyMetadata(string.Empty, (d, e) =>
            {
                // The refresh is skipped for targets that are not a BitmapSource, for a null or
                // whitespace new value, and when the new value object is the old one.
                var bmp = d as BitmapSource;
                if (bmp != null &&
                    !string.IsNullOrWhiteSpace(e.NewValue as string) &&
                    e.NewValue != e.OldValue)
                    ThumbnailHelper.RefreshImage(bmp,
                                                 e.NewValue as string,
                                                 GetThumbnailMode(d),
                                                 (uint)GetThumbnailSize(d),
                                                 GetThumbnailOptions(d));
            }));
        public static string GetUrl(DependencyObject obj)
        {
            return (string)obj.GetValue(UrlProperty);
        }
        public static void SetUrl(DependencyObject obj, string value)
        {
            obj.SetValue(UrlProperty, value);
        }
    }
}
