/*
 * Supplies commands for the moment feed views, and each property read returns a new
 * DelegateCommand. The tap commands inspect the command parameter and then do one of three things:
 * open a web view through PrilalixWebViewHelper, navigate to a page such as TextViewer or
 * PublicAccountCard, or hand a user's Uid and SnserType to MomentHelper. ForwardTapCommand and the
 * fallback path of RichTextTapCommand share one rule: only a forwarded source of type kPAShare
 * opens the URL built by SnsHelper.GetPaUrl.
 */
using System;
using System.Windows.Input;
using prilalix.Common;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;
using prilalix.Service.Helpers;
using prilalix.View;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;
using Windows.ApplicationModel.DataTransfer;

namespace prilalix.ViewModel
{
    public class MomentUtilsVM
    {
        public ICommand CopyText
        {
            get
            {
                return new DelegateCommand<Object>((object p) =>
                {
                });
            }
        }

        /// <summary>
        /// 打开全屏文本查看模式（Zoomin）
        /// </summary>
        public ICommand TextViewerCommand
        {
            get
            {
                // The parameter string is passed unchanged as the TextViewer navigation parameter.
                return new DelegateCommand<string>((string p) =>
                {
                    string content = p;
                    NavigationUtil.Navigate(typeof(TextViewer), content);
                });
            }
        }

        /// <summary>
        /// 转发单击命令
        /// </summary>
        public ICommand ForwardTapCommand
        {
            get
            {
                return new DelegateCommand<Object>((object p) =>
                {
                    // Returns without acting for anything that is not an SnsFeed, for feeds with
                    // no forward source, and for sources of any type other than kPAShare.
                    var feed = p as SnsFeed;
                    if (feed == null)
                        return;
                    var sourceData = feed.FeedContent.ForwardSource;
                    if (sourceData == null)
                    {
                        return;
                    }
                    if (sourceData.FeedSourceType != FeedSourceType.kPAShare)
                    {
                        return;
                    }
                    // The forwarded source's SourceFid is turned into a URL by SnsHelper.GetPaUrl.
                    var url = SnsHelper.GetPaUrl(sourceData.SourceFid);
                    PrilalixWebViewHelper.NavigateToWebView(url);
                });
            }
        }

        /// <summary>
        /// SDK分享单击命令
        /// </summary>
        public ICommand SDKShareTapCommand
        {
            get
            {
                return new DelegateCommand<object>((object p) =>
                {
                    // Expects a CommandParameterEx whose Parameter is the tapped SnsFeedSDKShare.
                    var para = p as CommandParameterEx;
                    var content = para.Parameter as SnsFeedSDKShare;

                    // Both enums are compared as ints. URL shares and every unlisted subtype open
                    // ShareData.Url, and only the PACard subtype goes to PublicAccountCard.
                    if ((int)content.SubType == (int)SDKShareSubType.kSDKShareTypeURL)
                    {
                        PrilalixWebViewHelper.NavigateToWebView(content.ShareData.Url);
                    }
                    else if ((int)content.SubType == (int)SDKShareSubType.kSDKShareTypePACard)
                    {
                        string publicAccountId = content.ShareData.Pid;
                        // A null or empty Pid makes the tap do nothing.
                        if (!string.IsNullOrEmpty(publicAccountId))
                        {
                            // Navigates the window's root Frame directly rather than through
                            // NavigationUtil, and tags the source as Moment.
                            var rootFrame = Window.Current.Content as Windows.UI.Xaml.Controls.Frame;
                            rootFrame.Navigate(typeof(PublicAccountCard), new PaCardNavigationParam
                            {
                                Pid = publicAccountId,
                                Source = PACardPageNavigateSource.Moment
                            });
                        }
                    }
                    else
                    {
                        PrilalixWebViewHelper.NavigateToWebView(content.ShareData.Url);
                    }
                });
            }
        }

        /// <summary>
        /// 富文本单击命令
        /// </summary>
        public ICommand RichTextTapCommand
        {
            get
            {
                return new DelegateCommand<object>((object p) =>
                {
                    var para = p as CommandParameterEx;
                    // The tapped item comes from the sender's DataContext, not from Parameter,
                    // which holds the whole SnsFeed.
                    var richTextItem = (para.Sender as FrameworkElement).DataContext as SnsFeedRichTextItem;
                    // A link on the tapped item takes priority. A blank or whitespace Url falls
                    // through to the feed's forward source, which is handled as in
                    // ForwardTapCommand.
                    if (!string.IsNullOrWhiteSpace(richTextItem.Url))
                    {
                        PrilalixWebViewHelper.NavigateToWebView(richTextItem.Url);
                        return;
                    }
                    var content = para.Parameter as SnsFeed;
                    var sourceData = content.FeedContent.ForwardSource;
                    if (sourceData == null)
                    {
                        return;
                    }
                    if (sourceData.FeedSourceType != FeedSourceType.kPAShare)
                    {
                        return;
                    }
                    var url = SnsHelper.GetPaUrl(sourceData.SourceFid);
                    PrilalixWebViewHelper.NavigateToWebView(url);
                });
            }
        }



        /// <summary>
        /// 导航至朋友权限页面
        /// </summary>
        public ICommand NavigateToSetRightsCommand
        {
            get
            {
                return new DelegateCommand<Object>((object p) =>
                {
                    // A null parameter is ignored. A non-null parameter is treated as the Snser
                    // whose Uid and SnserType go to MomentHelper.
                    if (p == null) return;
                    var user = p as Snser;
                    MomentHelper.NavigateToSetRights(user.Uid, user.SnserType);
                });
            }
        }
        /// <summary>
        /// Same shape as NavigateToSetRightsCommand, but it calls MomentHelper.NavigateToHomePage.
        /// </summary>
        public ICommand NavigateToHomePageCommand
        {
            get
            {
                return new DelegateCommand<Object>((object p) =>
                {
                    if (p == null) return;
                    var user = p as Snser;
                    MomentHelper.NavigateToHomePage(user.Uid, user.SnserType);
                });
            }
        }      
    }
}
