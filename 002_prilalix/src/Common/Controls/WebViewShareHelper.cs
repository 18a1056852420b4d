/*
 * Lets the user confirm a share and then posts it to the SNS service. The content is shown in a
 * custom message box drawn with the ShareContentTemplate resource. When the box is dismissed with
 * the right button, the UrlShareContent is copied into an SnsFeedContent with a mapped share
 * subtype and sent through SnsHelper.AddFeed. The result is shown as a success toast or a failure
 * message box.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Threading.Tasks;using Windows.UI.Xaml;using prilalix.Data;using prilalix.Resources;using prilalix.Service.Helpers;using prilalix.Service.Sns.Protocol;using prilalix.Common.Utilities;

namespace prilalix.Common.Controls
{
    public class WebViewShareHelper
    {
        public void ShareWebViewContentToSNS(UrlShareContent shareContent)
        {
            var messageBox = new CustomMessageBox();
            messageBox.ContentTemplate = Application.Current.Resources["ShareContentTemplate"] as DataTemplate;
            messageBox.Content = shareContent;

            // The handler is attached before Show is called. Only a RightButton result starts the
            // share, and any other result closes the box without posting.
            messageBox.Dismissed += (s, arg) =>
            {
                if (arg.Result == CustomMessageBoxResult.RightButton)
                {
                    ShareUrlContentToSns(shareContent);
                }
            };
            messageBox.Show();
        }

        /// <summary>
        /// This is async void and is called from the dismiss handler, so nothing waits for the post
        /// to finish.
        /// </summary>
        private async void ShareUrlContentToSns(UrlShareContent content)
        {
            SnsFeedContent snsContent = new SnsFeedContent();
            snsContent.Share = new SnsFeedSDKShare();
            snsContent.PostScript = content.AdditionalWords;

            // The content type is mapped first, so an unsupported type throws before anything is
            // posted.
            snsContent.Share.SubType = PraseShareContentType(content.ContentType);
            
            snsContent.Share.ShareData = new SnsSDKShareData();
            snsContent.Share.ShareData.Description = content.Description;
            snsContent.Share.ShareData.Source = content.Source;
            snsContent.Share.ShareData.Title = content.Title;
            snsContent.Share.ShareData.Url = content.Url;
            
            // The thumbnail is optional. When it is present, FileUrl always goes into Url. If
            // Utils.IsUrl rejects FileUrl, for example a local file path, that value is also set
            // as LocalUploadFilePath.
            if (content.Thumb != null)
            {
                snsContent.Share.ShareData.FeedImage = new SnsFeedImage();
                snsContent.Share.ShareData.FeedImage.Url = content.Thumb.FileUrl;
                if (!Utils.IsUrl(content.Thumb.FileUrl))
                {
                    snsContent.Share.ShareData.FeedImage.LocalUploadFilePath = content.Thumb.FileUrl;
                }
            }

            var result = await SnsHelper.AddFeed(snsContent);
            // Only kSuccess counts as success, and every other error value shows the failure
            // message.
            if (result.SnsError == SnsError.kSuccess)
            {
                SlidePrompt.Toast(AppResources.Current["ShareComplete"]);
            }
            else
            {
                YxMessageBox.Show(AppResources.Current["ShareFailed"]);
            }
        }

        private SDKShareSubType PraseShareContentType(ShareContentType type)
        {
            // Every listed case overwrites this starting value, and any other type throws, so the
            // starting value is never returned unchanged.
            var subType =  SDKShareSubType.kSDKShareTypeURL;
            switch (type)
            {
                case ShareContentType.Url:
                    subType = SDKShareSubType.kSDKShareTypeURL;
                    break;
                case ShareContentType.Pciture:
                    subType = SDKShareSubType.kSDKShareTypeImage;
                    break;
                case ShareContentType.PlainText:
                    subType = SDKShareSubType.kSDKShareTypePlainText;
                    break;
                case ShareContentType.Music:
                    subType = SDKShareSubType.kSDKShareTypeMusic;
                    break;
                case ShareContentType.Vedio:
                    subType = SDKShareSubType.kSDKShareTypeVideo;
                    break;
                default:
                    throw new Exception(string.Format("not supported ContentType:{0}", type));
            }
            return subType;
        }
    }
}
