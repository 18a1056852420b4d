namespace prilalix.Common.Controls
{
    /// <summary>
    /// Opens a link in the app's web viewer page, with the viewer's default options.
    /// </summary>
    public static class PrilalixWebViewHelper
    {
        public static void NavigateToWebView(string url)
        {
            new WebViewerController().Navigate(url);
        }
    }
}
