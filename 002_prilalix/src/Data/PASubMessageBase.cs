/*
 * Defines the models for public-account messages: a base holding the subscription Pid, rich text
 * with clickable links, button, single-button and multi-button messages, and single and multi
 * image-text articles. User actions on these models go through PAMessageCommandHelper, which
 * either opens a link in the web viewer or sends a command. Image-text articles can be turned into
 * share content, and multi-image messages split their articles into a banner and a list by the
 * order they are added.
 */
#region Using Namespace

using System;
using System.Collections.Generic;
using prilalix.Common;
using prilalix.Common.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;
using Windows.UI.Xaml.Media;
using prilalix.Common.Utilities;
using prilalix.Http;
using nbiz.provider;


#endregion

namespace prilalix.Data
{
    /// <summary>
    /// 所有PA消息的基类
    /// </summary>
    public abstract class PASubMessageBase
    {
        /// <summary>
        /// 消息订阅pid
        /// </summary>
        public string Pid { get; set; }

        /// <summary>
        /// Static, so every message shares it; PAMessageCommandHelper.ViewDetailMsgInBrowser sets
        /// it to the message whose link was opened most recently.
        /// </summary>
        public static PASubMessageBase CurrentSelectedMessage { get; set; }
    }

    /// <summary>
    /// 富文本消息
    /// </summary>
    public class PARichTextMsg : PASubMessageBase
    {
        /// <summary>
        /// 文本内容
        /// </summary>
        public string Content { get; set; }

        public void OnlinkClick()
        {

        }

        public ICommand HyperlinkClickCommand
        {
            get
            {
                // A new command is built on every get. Its parameter is the clicked link text, and
                // a null or empty value does nothing.
                return new DelegateCommand<String>((p) =>
                {
                    if (!string.IsNullOrEmpty(p))
                    {
                        Regex reg = new Regex(@"((http[s]{0,1}|ftp)://[a-zA-Z0-9\.\-]+\.([a-zA-Z0-9]+)(:\d+)?(/[a-zA-Z0-9\.\-~!@#$%^&*+?:_/=<>]*)?)|(www.[a-zA-Z0-9\.\-]+\.([a-zA-Z0-9]+)(:\d+)?(/[a-zA-Z0-9\.\-~!@#$%^&*+?:_/=<>]*)?)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                        if (reg.IsMatch(p))
                        {
                            //web open
                            PAMessageCommandHelper.ViewDetailMsgInBrowser(p, this);

                            return;
                        }
                        else
                        {
                            //cmd open
                            PAMessageCommandHelper.SendCommandOnBackground(p, this.Pid);

                            return;

                        }
                    }
                });
            }
        }
    }

    /// <summary>
    /// 按钮消息
    /// </summary>
    public class PAButtonInMsg : PASubMessageBase
    {
        /// <summary>
        /// 按钮显示名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 按钮指令
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// 命令前缀
        /// </summary>
        public static readonly string CommandPrefix = "cmd:";

        /// <summary>
        /// 处理按钮事件
        /// </summary>
        public void PraseButtonCommand()
        {
            PAMessageCommandHelper.PraseButtonCommand(this);
        }
    }

    /// <summary>
    /// 单一按钮消息
    /// </summary>
    public class PASingleButtonMsg : PARichTextMsg
    {
        /// <summary>
        /// 按钮消息
        /// </summary>
        public PAButtonInMsg ButtonMsg { get; set; }
    }

    /// <summary>
    /// 多个按钮消息
    /// </summary>
    public class PAMultiButtonMsg : PARichTextMsg
    {

        public PAMultiButtonMsg()
        {
            // Starts empty so buttons can be added without a null check.
            ButtonMsgCollection = new List<PAButtonInMsg>();
        }

        /// <summary>
        /// 多个按钮的结合
        /// 目前支持单行2个&3个模式
        /// </summary>
        public List<PAButtonInMsg> ButtonMsgCollection { get; set; }
    }

    /// <summary>
    /// 图文消息单图文消息数据
    /// </summary>
    public class PASingleImageTextMsg : PASubMessageBase
    {
        [Json(JsonTagField = "desc")]
        public string Description { get; set; }
        [Json(JsonTagField = "start")]
        public int Start { get; set; }
        [Json(JsonTagField = "end")]
        public int End { get; set; }
        [Json(JsonTagField = "title")]
        public string Title { get; set; }
        [Json(JsonTagField = "linkurl")]
        public string LinkUrl { get; set; }
        [Json(JsonTagField = "subTitle")]
        public string SubTitle { get; set; }
        [Json(JsonTagField = "subsubtype")]
        public UInt32 SubsubType { get; set; }
        [Json(JsonTagField = "image")]
        public ImageInfo Image { get; set; }

        /// <summary>
        /// 查看详细信息
        /// </summary>
        public void ViewDetail()
        {
            // Messages without a link do nothing when tapped.
            if (!string.IsNullOrEmpty(LinkUrl))
            {
                PAMessageCommandHelper.ViewDetailMsgInBrowser(LinkUrl, this);
            }
        }

        public virtual UrlShareContent CreateUrlShareContent()
        {
            UrlShareContent content = new UrlShareContent();
            content.Description = Description;
            content.Title = Title;
            content.Url = LinkUrl;
            // Thumb is always created; its FileUrl is the remote image URL and is left unset when
            // there is no image.
            content.Thumb = new ThumbInfo();
            if (Image != null)
            {
                content.Thumb.FileUrl = Image.Url;
            }
            return content;
        }
    }

    /// <summary>
    /// 单图文广告类消息
    /// </summary>
    public class PASingleActivityMsg : PASingleImageTextMsg
    {
        public string Summary { get; set; }

        public override UrlShareContent CreateUrlShareContent()
        {
            UrlShareContent content = base.CreateUrlShareContent();
            if (!string.IsNullOrEmpty(this.SubTitle))
            {
                // A non-empty subtitle replaces the description from the base share content, and
                // the title, URL and thumb are kept.
                content.Description = SubTitle;
            }
            return content;
        }
    }

    /// <summary>
    /// 图文消息多图文消息数据
    /// </summary>
    public class PAMultiImageTextMsg : PASubMessageBase
    {
        public PASingleImageTextMsg BannerMessage { get; set; }
        public List<PASingleImageTextMsg> MessageContents { get; set; }

        public PAMultiImageTextMsg()
        {
            MessageContents = new List<PASingleImageTextMsg>();
        }

        public void AddMessage(PASingleImageTextMsg msg)
        {
            // The first article added becomes the banner and later ones go to the list: adding A,
            // B and C gives banner A and contents B, C.
            if (BannerMessage == null)
            {
                BannerMessage = msg;
            }
            else
            {
                MessageContents.Add(msg);
            }
        }
    }
}
