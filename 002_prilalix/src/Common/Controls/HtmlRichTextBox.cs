/*
 * Renders an HTML-like string in a templated control as rich text with bold, italic, underline,
 * colored runs and clickable links. Rendering happens in OnApplyTemplate: the current Text goes to
 * RichTextPraser, and the ElementInfo list it returns is turned into paragraphs, nested spans and
 * runs inside the template's RichTextBlock. If parsing fails, the whole string is shown as one
 * plain run. Each created Hyperlink is recorded with its command string and type in a shared list,
 * and link_Click uses that list to pass a (string, LinkCommandType) tuple to
 * HyperlinkClickCommand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;
using prilalix.Data;
using prilalix.Service.Helpers;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// 带有html的富文本框
    /// </summary>
    public class HtmlRichTextBox : Control
    {
        /// <summary>
        /// Template part named "InnerRichtextBlock" that receives every paragraph; it stays null
        /// until OnApplyTemplate has run, so parsing depends on the template being applied first.
        /// </summary>
        private RichTextBlock _richTextBlock;

        /// <summary>
        /// Pairs each Hyperlink built by PraseHyperlink with its command data so link_Click can
        /// find it by reference; the list is created on the first link.
        /// </summary>
        private List<LinkParameter> _hyperlinks;

        /// <summary>
        /// The three entity strings below are the only escapes PraseNormalText turns back into
        /// characters.
        /// </summary>
        private readonly string WhiteSpaceString = "&nbsp;";

        private readonly string OpenAngle = "&lt;";

        private readonly string CloseAngle = "&gt;";

        public HtmlRichTextBox()
        {
            Rect rect = Window.Current.Bounds;
            // Width is fixed from the window size at construction, for example a 1366-wide window
            // gives a MaxWidth of 1206; later window resizes do not change it.
            MaxWidth = rect.Width - 160;

            this.DefaultStyleKey = typeof(HtmlRichTextBox);
        }

        /// <summary>
        /// 文本
        /// 定义了依赖属性Text并在属性改变时调用OnRichTextBlockChanged方法
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text",
            typeof(string),
            typeof(HtmlRichTextBox),
            new PropertyMetadata(null, OnRichTextBlockChanged));

        /// <summary>
        /// 文本
        /// </summary>
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        /// <summary>
        /// 响应文本属性改变
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void OnRichTextBlockChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The "as" cast yields null if the part is missing or is not a RichTextBlock.
            this._richTextBlock = GetTemplateChild("InnerRichtextBlock") as RichTextBlock;

            // Text is read at this point, so whatever value is set before the template is applied
            // is what gets drawn.
            PraseHtmlString(Text);
        }

        /// <summary>
        /// 超链接点击命令
        /// </summary>
        public static readonly DependencyProperty HyperlinkClickCommandProperty = DependencyProperty.Register(
            "HyperlinkClickCommand",
            typeof(ICommand),
            typeof(HtmlRichTextBox),
            null);

        /// <summary>
        /// 超链接点击命令
        /// </summary>
        public ICommand HyperlinkClickCommand
        {
            get
            {
                return (ICommand)GetValue(HyperlinkClickCommandProperty);
            }
            set
            {
                SetValue(HyperlinkClickCommandProperty, value);
            }
        }

        /// <summary>
        /// 解析html文本
        /// </summary>
        /// <param name="htmlString"></param>
        /// <returns></returns>
        private void PraseHtmlString(string htmlString)
        {
            // Null or empty text returns before the clear, so any blocks already shown stay in
            // place.
            if (string.IsNullOrEmpty(htmlString))
            {
                return;
            }

            // Blocks are cleared so that a new parse replaces the earlier output instead of adding
            // to it.
            if (_richTextBlock.Blocks.Count > 0)
            {
                _richTextBlock.Blocks.Clear();
            }

            var praser = new RichTextPraser(htmlString);
            List<ElementInfo> eleinfos;
            // A thrown exception is handled the same way as a null result: the error is logged and
            // the raw text is shown.
            try
            {
                eleinfos = praser.Prase();
            }
            catch (Exception)
            {
                eleinfos = null;
            }

            if (eleinfos == null)
            {
                LogHelper.LogErr("prase html text error:{0}", htmlString);
                DisplayRawText(htmlString);

                return;
            }
            DisplayRichText(eleinfos);
        }

        private void DisplayRawText(string text)
        {
            // The fallback output is one paragraph with a single run, with only the three entities
            // decoded.
            var r = CreateBasicTextRun(text);
            var paragraph = new Paragraph();
            paragraph.Inlines.Add(r);
            _richTextBlock.Blocks.Add(paragraph);
        }

        /// <summary>
        /// Builds paragraphs in order; an element whose value equals Environment.NewLine ends the
        /// current paragraph, and every other element is added to it as a link or a formatted span.
        /// </summary>
        private void DisplayRichText(List<ElementInfo> elements)
        {
            var paragraph = new Paragraph();

            foreach (var ele in elements)
            {
                if (ele.Value == null)
                {
                    continue;
                }

                // The newline element only splits paragraphs and adds no text of its own, so two
                // newlines in a row produce an empty paragraph.
                if (ele.Value.ToString() == Environment.NewLine)
                {
                    _richTextBlock.Blocks.Add(paragraph);
                    paragraph = new Paragraph();
                    continue;
                }

                //<A> link format

                //<a>hello</a>
                if ((ele.Type & TextRenderType.Link) != 0)
                {
                    // Any element that has the Link flag becomes a hyperlink, and its bold, italic
                    // or underline flags are not applied.
                    PraseHyperlink(paragraph, ele);
                    continue;
                }

                //basic text run
                var r = CreateBasicTextRun(ele.Value.ToString());

                //element tag
                Span rootNode = new Span();
                // currSpan keeps the outermost span while rootNode moves down to the deepest one,
                // so the paragraph gets the whole nested chain.
                Span currSpan = rootNode;

                var elementType = ele.Type;

                // The order fixes the nesting. For a Bold|Underline element, the chain is
                // Span→Bold→Underline and the run goes into Underline; a missing flag is skipped.
                CreateElementSpan(ref rootNode, elementType, TextRenderType.Bold);
                CreateElementSpan(ref rootNode, elementType, TextRenderType.Italic);
                CreateElementSpan(ref rootNode, elementType, TextRenderType.UnderLine);

                rootNode.Inlines.Add(r);


                //在这里完善run属性
                if (ele.Attributes != null)
                {
                    // The color is set on the run itself, so it overrides the control's Foreground
                    // that CreateBasicTextRun copied.
                    PraseTextColorAttrib(ele, r);
                }

                paragraph.Inlines.Add(currSpan);
            }

            // The last paragraph is always added, even when no element filled it.
            _richTextBlock.Blocks.Add(paragraph);
        }

        /// <summary>
        /// Only Bold, Italic and UnderLine produce a span; any other value returns null, and
        /// CreateElementSpan then leaves the chain unchanged.
        /// </summary>
        private Span CreateInlineByType(TextRenderType renderType)
        {
            Span newSpan = null;
            switch (renderType)
            {
                case TextRenderType.Bold:
                    newSpan = new Bold();
                    break;

                case TextRenderType.Italic:
                    newSpan = new Italic();
                    break;

                case TextRenderType.UnderLine:
                    newSpan = new Underline();
                    break;

                default:
                    break;
            }

             
            return newSpan;
        }

        private void CreateElementSpan(ref Span rootSpan, TextRenderType elementType,TextRenderType targetType)
        {
            // This is a flag test, so an element can match several targets, and each match adds
            // one more nesting level.
            if ((elementType & targetType) != 0)
            {
                var newSpan = CreateInlineByType(targetType);
                if (newSpan != null)
                {
                    rootSpan.Inlines.Add(newSpan);
                    rootSpan = newSpan;
                }
               
            }
        }

        /// <summary>
        /// 创建普通无格式文本
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private Run CreateBasicTextRun(string text)
        {
            // The control's FontSize and Foreground are copied onto every run so that plain text
            // matches the control's own settings.
            var r = new Run();
            r.FontSize = this.FontSize;
            r.Foreground = this.Foreground;

            r.Text = PraseNormalText(text);

            return r;
        }

        /// <summary>
        /// 解析色彩属性
        /// </summary>
        /// <param name="element"></param>
        /// <param name="run"></param>
        private void PraseTextColorAttrib(ElementInfo element, Run run)
        {
            // Expects a six-digit hex value, optionally in double quotes and with a leading '#';
            // an empty value or a wrong length leaves the run's color as it is.
            if (element.Attributes.ContainsKey("color"))
            {
                var colorHex = element.Attributes["color"];
                if (string.IsNullOrEmpty(colorHex))
                {
                    return;
                }

                colorHex = colorHex.Trim('\"');
                if (colorHex.Length > 0 && colorHex[0] == '#')
                {
                    colorHex = colorHex.Substring(1);
                }

                //这里十分不靠谱
                var byteargb = GetArgb(colorHex);
                if (byteargb != null)
                {
                    Color color = new Color();
                    // Alpha is always 255. For example, "\"#FF8000\"" becomes "FF8000", which
                    // gives the bytes 255, 128, 0.
                    color = Color.FromArgb(255, byteargb[0], byteargb[1], byteargb[2]);
                    run.Foreground = new SolidColorBrush(color);
                }
            }
        }

        /// <summary>
        /// 解析纯文本
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string PraseNormalText(string text)
        {
            // Example: "a&lt;b&gt;&nbsp;c" becomes "a<b> c".
            var s = text.Replace(WhiteSpaceString, " ");
            s = s.Replace(OpenAngle, "<");
            s = s.Replace(CloseAngle, ">");
            return s;
        }

        /// <summary>
        /// 检查是否是有效的超链接
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private bool IsValidUrlCommand(string url)
        {
            var regex = new Regex(
                @"((http[s]{0,1}|ftp)://[a-zA-Z0-9\.\-]+\.([a-zA-Z0-9]+)(:\d+)?(/[a-zA-Z0-9\.\-~!@#$%^&*+?:_/=<>]*)?)|(www.[a-zA-Z0-9\.\-]+\.([a-zA-Z0-9]+)(:\d+)?(/[a-zA-Z0-9\.\-~!@#$%^&*+?:_/=<>]*)?)",
                RegexOptions.IgnoreCase | RegexOptions.Multiline);
            if (!string.IsNullOrEmpty(url) && regex.IsMatch(url))
            {
                return true;
            }
            return false;
        }

        private void PraseHyperlink(Paragraph para, ElementInfo element)
        {
            //设置hyperlink
            Hyperlink link = new Hyperlink();

            var run = new Run();
            run.Text = element.Value.ToString();
            run.Foreground = Application.Current.Resources["CustomPublicAccountMessageHyperLinkForegroundThemeBrush"] as SolidColorBrush;
            link.Inlines.Add(run);


            string commandStr = null;
            LinkParameter linkParam = new LinkParameter();

            // A valid href marks the link as Navigation; href is checked before reask.
            if (element.Attributes.ContainsKey("href"))
            {
                element.Attributes.TryGetValue("href", out commandStr);

                //检查是否为有效的命令
                if (IsValidUrlCommand(commandStr))
                {
                    linkParam.CommandType = LinkCommandType.Navigation;
                }
            }

            // Because reask is read second, a non-blank reask value sets the type to Reask.
            // Whenever the reask key is present, its value replaces the href value in
            // CommandString.
            if (element.Attributes.ContainsKey("reask"))
            {
                element.Attributes.TryGetValue("reask", out commandStr);

                //检查是否为有效的命令
                if (!string.IsNullOrWhiteSpace(commandStr))
                {
                    linkParam.CommandType = LinkCommandType.Reask;
                }
            }



            linkParam.Hyperlink = link;
            linkParam.CommandString = commandStr;

            if (_hyperlinks == null)
            {
                _hyperlinks = new List<LinkParameter>();
            }
            _hyperlinks.Add(linkParam);

            // All links share one handler, which tells them apart through _hyperlinks.
            link.Click += link_Click;

            para.Inlines.Add(link);
        }

        private void link_Click(object sender, RoutedEventArgs e)
        {
            // The match is by Hyperlink reference, so the first entry registered for the clicked
            // link is used.
            var param = _hyperlinks.FirstOrDefault(c => c.Hyperlink == (sender as Hyperlink));

            if(param !=null)
            {
                // The command receives a tuple of the command string and type, and runs only when
                // it is set and CanExecute allows it.
                Tuple<string, LinkCommandType> command = new Tuple<string,LinkCommandType>(param.CommandString, param.CommandType);
                if(HyperlinkClickCommand !=null && HyperlinkClickCommand.CanExecute(command))
                {
                    HyperlinkClickCommand.Execute(command);
                }
            }
        }

        /// <summary>
        /// 16进制颜色字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private byte[] GetArgb(string str)
        {
            // Splits six characters into three two-digit pairs in red, green, blue order; any
            // other length returns null.
            byte[] bytes = new byte[3];
            if (str.Length != 6)
            {
                return null;
            }

            for (int i = 0; i < 3; i++)
            {
                var temp = str.Substring(2 * i, 2);
                bytes[i] = (byte)HexStringToInt(temp);
            }

            return bytes;
        }

        private int HexStringToInt(string hex)
        {
            int intVal = 0;
            for (int i = 0; i < hex.Length; i++)
            {
                int temp;
                if (char.IsDigit(hex[i]))
                {
                    // Digits map through '0' (48), and letters are uppercased and mapped from 'A'
                    // (65) as 10 and up. For "8C": 8, then (8<<4)+12 = 140.
                    temp = hex[i] - 48;
                }
                else
                {
                    char c = char.ToUpper(hex[i]);
                    temp = (c - 65 + 10);
                }
                intVal = (intVal << 4) + temp;
            }

            return intVal;
        }
    }
}
