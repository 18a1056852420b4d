/*
 * Shows a bound string as HTML inside a WebView. Setting the attached TextString property converts
 * the text with TextWebViewerUtil.ParseTextToHtml, passing 18 for both numeric arguments, and
 * navigates the view to the result. When the view loads, the text is rendered again and
 * manipulation handlers are attached to a Border inside it.
 */
using Microsoft.Xaml.Interactivity;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using prilalix.Common.Utilities;

namespace prilalix.Common
{
    public class WebViewTextStringBehavior : Behavior<WebView>
    {
        public static readonly DependencyProperty TextStringProperty =
        DependencyProperty.RegisterAttached(
            "TextString",
            typeof(string),
            typeof(WebViewTextStringBehavior),
            new PropertyMetadata(null, TextChanged));

        public static string GetTextString(DependencyObject obj)
        {
            return (string)obj.GetValue(TextStringProperty);
        }

        public static void SetTextString(DependencyObject obj, string value)
        {
            obj.SetValue(TextStringProperty, value);
        }


        /// <summary>
        /// Rendering waits for the view's Loaded event, when its visual tree exists to search,
        /// or happens at once when that tree is already there.
        /// </summary>
        private static void TextChanged(DependencyObject s, DependencyPropertyChangedEventArgs e)
        {
            var webView = s as WebView;
            if (webView != null)
            {
                // A Border descendant is taken as the sign that the view's template is in place.
                if (webView.Descendants<Windows.UI.Xaml.Controls.Border>().Any())
                {
                    webView.NavigateToString(TextWebViewerUtil.ParseTextToHtml(GetTextString(webView), 18, 18));
                }
                // Subscribed even after an immediate render, so the text is also rendered on
                // Loaded.
                webView.Loaded += WebView_Loaded;

            }
        }

        private static void WebView_Loaded(object sender, RoutedEventArgs e)
        {
            var webView = sender as WebView;
            // Uses the last Border that Descendants yields for the WebView.
            var border = webView.Descendants<Windows.UI.Xaml.Controls.Border>().Last() as Border;
            border.ManipulationDelta += Border_ManipulationDelta;
            border.ManipulationCompleted += Border_ManipulationCompleted;
            // Reads the current property value instead of a change argument, so the latest string
            // set before Loaded is the one rendered.
            var testString = GetTextString(webView);
            var htmlText = TextWebViewerUtil.ParseTextToHtml(testString, 18, 18);
            webView.NavigateToString(htmlText);
        }

        private static void Border_ManipulationCompleted(object sender, Windows.UI.Xaml.Input.ManipulationCompletedRoutedEventArgs e)
        {
        }

        private static void Border_ManipulationDelta(object sender, Windows.UI.Xaml.Input.ManipulationDeltaRoutedEventArgs e)
        {
        }

    }
}
