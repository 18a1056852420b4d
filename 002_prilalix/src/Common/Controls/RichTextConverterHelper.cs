/*
 * Turns chat or comment text into lists of Inline objects for rich text display.
 * RichTextConverterHelper.ParseText first lets EmoticonProvider rewrite the text, then cuts out
 * URL matches as hyperlinks that open a web view, and passes the pieces between them to ParseEmot.
 * ParseEmot splits out <prilalix_emot>…</prilalix_emot> markers as emoticon inlines and keeps the
 * rest as text runs. SessionTipRichTextConverterHelper works the same way with
 * <command>…</command> markers, turning "type#label" into a link whose command parameter is the
 * integer type. All inline objects are built by RichTextBlockBehavior, and results are appended to
 * the caller's list in text order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using nbiz.provider;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;
using prilalix.Data;
using prilalix.Service.Helpers;

namespace prilalix.Common.Controls
{
	/// <summary>
	/// 聊天气泡消息或者评论富文本转换类
	/// </summary>
	public static class RichTextConverterHelper
	{
        /// <summary>
        /// 打开网站
        /// </summary>
        public static ICommand HyperLinkCommand
        {
            get
            {
                // Each read of the property builds a new command; it ignores anything that is not
                // a non-blank string and otherwise opens that string in the web view.
                return new DelegateCommand<object>((p) =>
                {
                    if (p == null)
                        return;

                    string link = p as string;
                    if (string.IsNullOrWhiteSpace(link))
                        return;

                    PrilalixWebViewHelper.NavigateToWebView(link);
                });
            }
        }

		/// <summary>
		/// 产生联系人头像控件
		/// </summary>
		/// <param name="snser">联系人</param>
		/// <param name="width">控件宽度</param>
		/// <param name="height">控件高度</param>
		/// <param name="margin">控件边距</param>
		/// <param name="datacontext">控件show data</param>
		/// <param name="action">控件动作</param>
		/// <returns></returns>
		public static InlineUIContainer CreateSnerHeader(Snser snser, int width, int height, Thickness margin, object datacontext, TappedEventHandler action)
		{
            // The portrait is chosen by the resource template selector, so no fixed template is
            // passed on.
            var datatemplateselector = Application.Current.Resources["CustomPortraitTemplateSelector"] as DataTemplateSelector;

			return CreateContentUI(snser, null, datatemplateselector, width, height, margin, datacontext, action);
		}

		/// <summary>
		/// 产生内容控件
		/// </summary>
		/// <param name="content">控件内容</param>
		/// <param name="datatemplate">控件布局</param>
		/// <param name="datatemplate_selector">控件布局选择器</param>
		/// <param name="width">控件宽度</param>
		/// <param name="height">控件高度</param>
		/// <param name="margin">控件边距</param>
		/// <param name="datacontext">控件show data</param>
		/// <param name="action">控件动作</param>
		/// <returns></returns>
		public static InlineUIContainer CreateContentUI(object content, DataTemplate datatemplate, DataTemplateSelector datatemplate_selector, int width, int height, Thickness margin, object datacontext, TappedEventHandler action)
		{
			// The tap handler is attached to the ContentControl, and the control is then wrapped
			// as an inline UI element.
			var cc = new ContentControl { Content = content, DataContext = datacontext, ContentTemplate = datatemplate, ContentTemplateSelector = datatemplate_selector, Width = width, Height = height, Margin = margin };
			cc.Tapped += action;
			return RichTextBlockBehavior.CreateUIElement(cc);
		}

		/// <summary>
		/// 创建频道消息文本.
		/// </summary>
		/// <param name="text"></param>
        public static Run CreateText(string text)
		{
			return RichTextBlockBehavior.CreateText(text);
		}

		/// <summary>
		/// 解析文本设置富文本.
		/// </summary>
		/// <param name="paragraph"></param>
		/// <param name="text"></param>
		public static void SetComment(this List<Inline> paragraph, string text, int emot_width, int emot_height)
		{
			if (string.IsNullOrEmpty(text))
            {
                return;
            }

			ParseText(text, paragraph, emot_width, emot_height);
		}

		/// <summary>
		/// 产生音频文本
		/// </summary>
		/// <param name="audio">音频数据</param>
		/// <param name="width">宽度</param>
		/// <param name="height">高度</param>
		/// <param name="margin">边距</param>
		/// <returns></returns>
		public static InlineUIContainer CreateAudio(SnsFeedAudio audio, int width, int height, Thickness margin)
		{
			var datatemplate = Application.Current.Resources["CustomAudioCommentDataTemplate"] as DataTemplate;

			var cc = new ContentControl { DataContext = audio, Content = audio, ContentTemplate = datatemplate };
			// A width of zero is still applied, while the height is only set when it is above
			// zero, so a zero height leaves the layout default.
			if (width >= 0)
            {
                cc.Width = width;
            }

			if (height > 0)
            {
                cc.Height = height;
            }

			cc.Margin = margin;
			cc.HorizontalAlignment = HorizontalAlignment.Stretch;
			cc.HorizontalContentAlignment = HorizontalAlignment.Stretch;
			cc.VerticalContentAlignment = VerticalAlignment.Stretch;
			return RichTextBlockBehavior.CreateUIElement(cc);
		}

		/// <summary>
		/// 解析文本
		/// </summary>
		/// <param name="text">文本</param>
		/// <param name="paragraph">目标段落</param>
		public static void ParseText(string text, List<Inline> paragraph, int emot_width, int emot_height)
		{
			// A null list or empty text adds nothing.
			if (paragraph == null)
            {
                return;
            }

			if (string.IsNullOrEmpty(text))
            {
                return;
            }

		    // Emoticon processing runs before URL matching, so the URL search sees the rewritten
		    // text, including any emot markers it inserts.
		    text = EmoticonProvider.ProcessTextMsgEmoticon(text);

			var regx = new Regex(@"((http[s]{0,1}|ftp)://[a-zA-Z0-9\.\-]+\.([a-zA-Z0-9]+)(:\d+)?(/[a-zA-Z0-9\.\-~!@#$%^&*+?:_/=<>]*)?)|(www.[a-zA-Z0-9\.\-]+\.([a-zA-Z0-9]+)(:\d+)?(/[a-zA-Z0-9\.\-~!@#$%^&*+?:_/=<>]*)?)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
			var color = Application.Current.Resources["CustomHyperlinkForegroundThemeBrush"] as SolidColorBrush;
			var pointer_over_color = Application.Current.Resources["CustomHyperlinkPointerOverForegroundThemeBrush"] as SolidColorBrush;

			int startIndex = 0;
			// startIndex marks the end of the last consumed URL; only matches that begin at or
			// after it are used.
			foreach (Match match in regx.Matches(text))
			{
				if (match.Index >= startIndex)
				{
					ParseEmot(text.Substring(startIndex, match.Index - startIndex), paragraph, emot_width, emot_height);
					startIndex = match.Index + match.Length;
					var url = text.Substring(match.Index, match.Length);
                    // The URL is both the link text and the command parameter, so HyperLinkCommand
                    // receives the URL string to navigate to.
                    var hyperlink = RichTextBlockBehavior.CreateLink(null, url, color, pointer_over_color, HyperLinkCommand, url, true);
					if (hyperlink != null)
						paragraph.Add(hyperlink);
				}
			}

			// Text after the last URL, or the whole text when nothing matched, is still parsed for
			// emoticons.
			if (startIndex < text.Length)
			{
				ParseEmot(text.Substring(startIndex), paragraph, emot_width, emot_height);
			}
		}

        public static void ParseEmot(string text, List<Inline> paragraph, int emot_width, int emot_height)
        {
            if (paragraph == null)
            {
                return;
            }

            int currIndex = 0;
            int lastIndex = 0;

            // Without any opening marker, the text is added as one run in the else branch.
            int headIndex = text.IndexOf("<prilalix_emot>", currIndex);
            if (headIndex != -1)
            {
                while (headIndex != -1)
                {
                    //插入emot头之前字符
                    var temp = CreateText(text.Substring(currIndex, headIndex - currIndex));
                    if (temp != null)
                        paragraph.Add(temp);

                    lastIndex = text.IndexOf("</prilalix_emot>", headIndex);
                    if (lastIndex == -1)
                        break;

                    // 15 is the length of "<prilalix_emot>". For
                    // "hi<prilalix_emot>x</prilalix_emot>!", headIndex is 2, lastIndex is 18, and
                    // the emoticon name is "x".
                    var inline = RichTextBlockBehavior.CreateEmot(text.Substring(headIndex + 15, lastIndex - headIndex - 15), emot_width, emot_height);
                    if (inline != null)
                        paragraph.Add(inline);

                    // 16 is the length of "</prilalix_emot>", so the search continues after the
                    // closing marker; in the example, currIndex becomes 34.
                    currIndex = (lastIndex + 16);
                    headIndex = text.IndexOf("<prilalix_emot>", currIndex);
                }

                // An opening marker with no closing marker ends the loop with lastIndex at -1, so
                // text from that marker onward is not added. Otherwise the tail after the last
                // closing marker is added, which is "!" in the example.
                if (lastIndex != -1)
                {
                    //插入emot尾之后的字符
                    if ((lastIndex + 16) < text.Length)
                    {
                        var temp = CreateText(text.Substring(lastIndex + 16));
                        if (temp != null)
                            paragraph.Add(temp);
                    }
                }
            }
            else
            {
                var temp = CreateText(text);
                if (temp != null)
                    paragraph.Add(temp);
            }
        }
	}

    /// <summary>
    /// 聊天气泡消息或者评论富文本转换类
    /// </summary>
    public static class SessionTipRichTextConverterHelper
    {
        /// <summary>
        /// 创建频道消息文本.
        /// </summary>
        /// <param name="text"></param>
        public static Run CreateText(string text)
        {
            return RichTextBlockBehavior.CreateText(text);
        }

        /// <summary>
        /// 解析文本设置富文本.
        /// </summary>
        /// <param name="paragraph"></param>
        /// <param name="text"></param>
        public static void SetTipComment(this List<Inline> paragraph, string text, int emot_width, int emot_height)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            ParseCommand(text, paragraph, emot_width, emot_height);
        }
        /// <summary>
        /// 解析文本
        /// </summary>
        /// <param name="text">文本</param>
        /// <param name="paragraph">目标段落</param>
        public static void ParseCommand(string text, List<Inline> paragraph, int emot_width, int emot_height)
        {
            // The link brushes are read from application resources before the null check, so those
            // resources are looked up even when the call adds nothing.
            var color = Application.Current.Resources["CustomHyperlinkForegroundThemeBrush"] as SolidColorBrush;
            var pointer_over_color = Application.Current.Resources["CustomHyperlinkPointerOverForegroundThemeBrush"] as SolidColorBrush;

            if (paragraph == null)
            {
                return;
            }

            int currIndex = 0;
            int lastIndex = 0;

            int headIndex = text.IndexOf("<command>", currIndex);
            if (headIndex != -1)
            {
                while (headIndex != -1)
                {
                    //插入command头之前字符
                    var temp = CreateText(text.Substring(currIndex, headIndex - currIndex));
                    if (temp != null)
                        if (temp != null)
                            paragraph.Add(temp);

                    lastIndex = text.IndexOf("</command>", headIndex);
                    if (lastIndex == -1)
                        break;

                    // 9 and 10 are the lengths of "<command>" and "</command>". The marker
                    // contents are taken between them, and the search resumes after the closing
                    // marker.
                    var commandstr = text.Substring(headIndex + 9, lastIndex - headIndex - 9);

                    string showStr = null;
                    int commandType = 0;

                    // The link shows the label, and its command parameter is the integer type, so
                    // SessionTipLinkCommand receives a number rather than the text.
                    ParseSpecificCommand(commandstr, out showStr, out commandType);

                    //这里可以通过点击超链接解析Sex入口走不同的导向
                    var hyperlink = RichTextBlockBehavior.CreateLink(null, showStr, color, pointer_over_color, SessionTipCommandHelper.SessionTipLinkCommand, commandType, true);

                    if (hyperlink != null)
                        paragraph.Add(hyperlink);

                    currIndex = (lastIndex + 10);
                    headIndex = text.IndexOf("<command>", currIndex);
                }

                // As in ParseEmot, an unclosed "<command>" leaves lastIndex at -1, and the text
                // after that marker is dropped; otherwise the tail is added.
                if (lastIndex != -1)
                {
                    //插入command尾之后的字符
                    if ((lastIndex + 10) < text.Length)
                    {
                        var temp = CreateText(text.Substring(lastIndex + 10));
                        if (temp != null)
                            paragraph.Add(temp);
                    }
                }
            }
            else
            {
                var temp = CreateText(text);
                if (temp != null)
                    paragraph.Add(temp);
            }
        }

        /// <summary>
        /// 根据#分组
        /// </summary>
        /// <param name="command"></param>
        /// <param name="str"></param>
        /// <param name="commandType"></param>
        private static void ParseSpecificCommand(string command,out string str, out int commandType)
        {
            // Exactly two parts split on '#' give a type and a label; for example, "3#Profile"
            // gives type 3 and the label "Profile". Any other count, such as "a#b#c", shows the
            // whole string with type 0.
            var arr = command.Split('#');
            str = command;
            commandType = 0;
            if (arr.ToList().Count == 2)
            {               
                // Convert.ToInt32 throws when the first part is not an integer, and nothing on
                // this path catches the exception.
                commandType = Convert.ToInt32(arr[0]);
                str = arr[1];
            }

        }

    }
}
