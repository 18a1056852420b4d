/*
 * Builds share content for the page shown in a WebView. The title comes from the control itself,
 * while the description and the thumbnail URL come from scripts evaluated in the page.
 * PrasePageAsync runs these steps in order, awaiting the description before it starts the image
 * script. It then strips a leading copy of the title from the description and collapses its
 * whitespace. A failed script yields an empty string, which becomes an empty description or the
 * packaged default cover image.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.UI.Xaml.Controls;
using prilalix.Data;

namespace prilalix.Common
{
    internal class JsUtil
    {
        public async static Task<string> EvalJaveScriptAsync(WebView webView, string js)
        {
            try
            {
                // Each backslash is doubled before the text is passed as eval's argument, so a\b
                // in the script text arrives as a\\b.
                var pagename = js.Replace("\\", "\\\\");
                var result = await webView.InvokeScriptAsync("eval", new[] { pagename });
                // A null result becomes an empty string and any exception is swallowed below, so
                // this method never returns null.
                return result != null ? result.ToString() : string.Empty;
            }
            catch (Exception)
            {
            }

            return string.Empty;
        }
    }

    public class PraseWebPageForShare
    {
        private const string GetTitleScript = "document.title";
        /// <summary>
        /// A prilalix-share-desc meta tag wins; otherwise the first 200 characters of the body text
        /// are used.
        /// </summary>
        private const string GetBodyInnerTextScript = "(function(){  var descn;  if(descn = document.querySelector('meta[name=prilalix-share-desc]')){    return descn.getAttribute('content');  }else{    return document.body.innerText.substr(0, 200)   } })();";
        /// <summary>
        /// A prilalix-share-image meta tag wins. Otherwise it takes the loaded image with the largest
        /// displayed area, both sides over 20 pixels.
        /// </summary>
        private const string GetBigestImageScript = "(function(){  var imagen;  if(imagen = document.querySelector('meta[name=prilalix-share-image]')){    return imagen.getAttribute('content');  }else{   return (function(){    function IsImageOk(img) {      if (!img.complete) {return false;}      if (typeof img.naturalWidth != 'undefined' && img.naturalWidth < 20) {return false;}      return true;    };    var imgs = Array.prototype.slice.call(document.images, 0);    var findImg;    imgs.forEach(      function(img){        if ((!findImg || findImg.width * findImg.height < img.width * img.height) && img.width > 20 && img.height > 20 && IsImageOk(img)) {          findImg = img;        }      });    return findImg.src;  })();  } })();";
        
        public async static Task<string> GetTitleAsync(WebView browser)
        {
            var title = await JsUtil.EvalJaveScriptAsync(browser, GetTitleScript);
            return title ?? string.Empty;
        }

        public static string GetTitle(WebView web)
        {
            // Reads the control's title property directly instead of running a script; this is the
            // version PrasePageAsync uses.
            return web.DocumentTitle.Trim();
        }

        public async static Task<string> GetDescTextAsync(WebView browser)
        {
            var text = await JsUtil.EvalJaveScriptAsync(browser, GetBodyInnerTextScript);
            if (text != null)
            {
                text = text.Trim();
            }
            else
            {
                text = string.Empty;
            }

            return text;
        }

        public async static Task<string> GetImageAsync(WebView browser)
        {
            var imageUri = await JsUtil.EvalJaveScriptAsync(browser, GetBigestImageScript);
            // Empty covers both a missing meta tag and a script error, such as reading src when no
            // image passed the size checks.
            if (string.IsNullOrEmpty(imageUri))
            {
                var cachePath = Package.Current.InstalledLocation.Path;
                imageUri = Path.Combine(cachePath, @"Assets/Session/Msg/DefaultCover.png");
                // Path.Combine yields backslashes, so C:\App\Assets/Session becomes
                // C:/App/Assets/Session.
                imageUri = imageUri.Replace('\\', '/');
            }

            return imageUri;
        }

        public async static Task<UrlShareContent> PrasePageAsync(WebView browser)
        {
            var content = new UrlShareContent();
            content.Thumb = new ThumbInfo();
            // The title must be set before PrasePageShareContent runs, because that step strips it
            // from the start of the description.
            content.Title = GetTitle(browser);
            var task1 = GetDescTextAsync(browser);

            content.Description = await task1;

            var info = content.Thumb;
            var task2 = GetImageAsync(browser);
            info.FileUrl = await task2;
            PrasePageShareContent(content);
            return content;
        }

        private static void PrasePageShareContent(UrlShareContent content)
        {
            var sb = new StringBuilder();
            var desc = content.Description;
            // An empty title matches every description and removes nothing. Title "News" with
            // description "News  Today" leaves "  Today".
            if (desc.StartsWith(content.Title))
            {
                desc = desc.Remove(0, content.Title.Length);
            }
            // Leading whitespace is dropped and each later run of whitespace becomes one space, so
            // "  a\n\n b " gives "a b ".
            for (int i = 0; i < desc.Length; i++)
            {
                if (char.IsWhiteSpace(desc[i]))
                {
                    if (sb.Length > 0 && !char.IsWhiteSpace(sb[sb.Length - 1]))
                    {
                        sb.Append(' ');
                    }
                }
                else
                {
                    sb.Append(desc[i]);
                }
            }

            content.Description = sb.ToString();
        }
    }
}
