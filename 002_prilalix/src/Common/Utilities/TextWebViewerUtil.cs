/*
 * Turns a chat message into a full HTML page for a web view. EmoticonProvider first turns
 * emoticons into marker tags, and every other angle bracket is escaped. URLs found by a regex
 * become anchor tags whose click sends the link to the host through window.external.notify. The
 * text between links goes through ParseEmot, which splits it into plain text and image tags.
 * ParseTextToHtml collects the fragments in order, turns line-break characters into <br/>, and
 * wraps the result in a fixed page template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using nbiz.provider;
using System.Text.RegularExpressions;

namespace prilalix.Common.Utilities
{
    class TextWebViewerUtil
    {
        /// <summary>
        /// Page head and body opening; the message content goes straight after the open 'content'
        /// div, which html_format_post closes. The body blocks selection and the context menu.
        /// popMenu shows a full-size overlay whose button sends 'copy' to the host and then hides
        /// it, and a click anywhere on the overlay also hides it.
        /// </summary>
        private static readonly string html_format_pre = @"<!DOCTYPE HTML PUBLIC ""-//W3C//DTD HTML 4.01 Transitional//EN""> 
            <html>
                <head>
                    <meta name=""viewport"" content=""target-densitydpi=device-dpi, initial-scale=1.0, minimum-scale=1.0, maximum-scale=1.0, user-scalable=no"">
                    <meta name=""msapplication-tap-highlight"" content=""no""/>
                    <style>
                        body{ width:100%; height:100%; }
                        a:link {color: blue}    
                        a:visited {color: blue} 
                        a:hover {color: blue}  
                        a:active {color: blue}  
                    </style>
                </head>
                <body style=""ms-user-select:none"" oncontextmenu=""return false"" onselectstart =""return false"" >
                    <div id='menu_div' style='width:100%; height:100%; position:absolute; display:none;'>
						<input id='menu_btn' type='button' style='position:absolute; top:50%; background-color:#333333; color:#ffffff; width:100%; height:65px; font-size:16px; font-weight:bold; z-index:1;' value='复制文本'/>
					</div>
                    <script>
                        function popMenu()
                        {
                            var menu_div = document.getElementById('menu_div');
                            menu_div.style.display = ''; //显示
                            menu_div.onclick = function()
                            {
                                hideMenu();
                            }
                            var menu_btn = document.getElementById('menu_btn');
                            menu_btn.onclick = function()
                            {
                                window.external.Notify('copy');
                                hideMenu();
                            }
                        }
                        function hideMenu()
                        {
                            var menu_div = document.getElementById('menu_div');
                            menu_div.style.display = 'none'; //隐藏
                        }
                    </script>
                    <div id='content' style='float:left width:100%; height:100%; z-index:0; word-wrap:break-word; word-break:break-all; '>";
        /// <summary>
        /// Closes the content div, the body and the html element, so it must come after
        /// html_format_pre and the content.
        /// </summary>
        private static readonly string html_format_post = @"</div>
        
                </body>
            </html>";

        //处理链接文本，转换为a标签
        public static string ParseTextToHtml(string text, int emot_width, int emot_height)
        {
            // Fragments of text, links and images, in the order they occur; they are concatenated
            // at the end.
            List<string> paragraph = new List<string>();

            // Null or empty input gives an empty string, not an empty page.
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            //表情匹配先匹配<prilalix_emot>标志符，再匹配链接字符，这样链接字符匹配到的表情标志已经被转义了
            text = EmoticonProvider.ProcessTextMsgEmoticon(text);

            //处理text中的<>转义
            text = text.Replace("<", "&lt;");
            text = text.Replace(">", "&gt;");
            // After the escape pass, only the exact emoticon marker tags are turned back into real
            // tags so ParseEmot can find them; any other angle bracket stays an entity, e.g. "a<b"
            // becomes "a&lt;b".
            text = text.Replace("&lt;prilalix_emot&gt;", "<prilalix_emot>");
            text = text.Replace("&lt;/prilalix_emot&gt;", "</prilalix_emot>");

            // Same pattern as Utils.UrlRegex. The path class allows '<' and '>', but after
            // escaping they appear only as entities, so a link can swallow "&lt;" text;
            // CreateLinkString decodes it back.
            string pattern = "((http[s]{0,1}|ftp)://[a-zA-Z0-9\\.\\-]+\\.([a-zA-Z0-9]+)(:\\d+)?" +
                "(/[a-zA-Z0-9\\.\\-~!@#$%^&*+?:_/=<>]*)?)|(www.[a-zA-Z0-9\\.\\-]+\\.([a-zA-Z0-9]+)" +
                "(:\\d+)?(/[a-zA-Z0-9\\.\\-~!@#$%^&*+?:_/=<>]*)?)";


            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);

            // End of the last consumed match; everything before it has already been added to
            // paragraph.
            int index = 0;
                        
            foreach (Match match in regex.Matches(text))
            {
                // Skips any match that starts inside text that has already been emitted.
                if (match.Index < index)
                {
                    continue;
                }
                // The run between the previous link and this one may hold emoticon markers, so it
                // goes through ParseEmot rather than being added directly.
                string text_between = text.Substring(index, match.Index - index);
                
                //解析表情
                ParseEmot(text_between, paragraph, emot_width, emot_height);
                index = match.Index + match.Length;

                string url = text.Substring(match.Index, match.Length);
                string url_format = CreateLinkString(url);
                if (url_format != null)
                {
                    paragraph.Add(url_format);
                }
            }
            // The tail after the last link, or the whole text when nothing matched.
            if (index < text.Length)
            {
                //解析表情
                ParseEmot(text.Substring(index), paragraph, emot_width, emot_height);
            }

            StringBuilder sb = new StringBuilder();
            foreach (var item in paragraph)
            {
                sb.Append(item);
            }

            //处理\r\n
            string content = sb.ToString();
            // Each CR, LF, VT or FF character becomes its own <br/>, so "a\r\nb" gives
            // "a<br/><br/>b".
            content = Regex.Replace(content, "[\\r\\n\\v\\f]", "<br/>");
            StringBuilder sb2 = new StringBuilder();
            sb2.Append(html_format_pre);
            sb2.Append(content);
            sb2.Append(html_format_post);

            return sb2.ToString();
        }

        //创建图片String
        public static string CreateImageString(string file_name, int emot_width, int emot_height)
        {
            //需要配置绝对路径
            return string.Format("<Image src=\"{0}\" width=\"{1}\" height=\"{2}\" />", WebUtility.HtmlEncode(Windows.ApplicationModel.Package.Current.InstalledLocation.Path + "\\Assets\\Emoticon\\" + file_name), emot_width, emot_height);
        }

        //创建链接String
        public static string CreateLinkString(string url)
        {
            string raw = WebUtility.HtmlDecode(url);
            string attr = WebUtility.HtmlEncode(raw);
            // The script argument is JS-escaped first and then HTML-encoded, because it sits
            // inside a double-quoted onclick attribute that the browser decodes before running it;
            // "return false" stops the anchor's own navigation.
            string script = WebUtility.HtmlEncode(EscapeScriptString(raw));
            return string.Format("<a href=\"{0}\" onclick=\"window.external.notify('{1}'); return false;\">{2}</a>", attr, script, attr);
        }

        private static string EscapeScriptString(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\\' || c == '\'' || c == '"' || c < 0x20 || c == '\u2028' || c == '\u2029')
                {
                    // x4 gives four lowercase hex digits, which is enough because a char is one
                    // UTF-16 unit.
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
        
        //解析表情
        public static void ParseEmot(string text, List<string> paragraph, int emot_width, int emot_height)
        {
            // With no list to append to there is nothing to do.
            if (paragraph == null)
            {
                return;
            }

            int left_index = 0;
            int right_index = 0;
            // Splits text on <prilalix_emot>name</prilalix_emot> pairs: plain text is added as is, each
            // name becomes an image tag.
            int pos = text.IndexOf("<prilalix_emot>", left_index);
            // With no marker at all, the whole text is added as is, even when it is empty.
            if (pos != -1)
            {
                while (pos != -1)
                {
                    // Plain text between the end of the previous marker pair and the next opening
                    // marker.
                    string main_string = text.Substring(left_index, pos - left_index);
                    if (main_string != null && main_string.Length > 0)
                    {
                        paragraph.Add(main_string);
                    }

                    // The closing tag is searched from the opening tag onward.
                    right_index = text.IndexOf("</prilalix_emot>", pos);
                    if (right_index == -1)
                    {
                        // An opening marker with no closing tag ends the loop; right_index stays
                        // -1, so the tail step below is skipped and the text from that marker on
                        // is not added.
                        break;
                    }
                    // 15 and 16 are the lengths of "<prilalix_emot>" and "</prilalix_emot>"; the name is
                    // the text between them.
                    string emoticon_string = CreateImageString(text.Substring(pos + 15, right_index - pos - 15), emot_width, emot_height);
                    if (emoticon_string != null)
                    {
                        paragraph.Add(emoticon_string);
                    }                    
                    // Skips past the closing tag.
                    left_index = right_index + 16;
                    pos = text.IndexOf("<prilalix_emot>", left_index);
                }
                // e.g. "a<prilalix_emot>smile</prilalix_emot>b": pos is 1, so "a" is added;
                // right_index is 21 and the name is Substring(16, 5) = "smile"; left_index is 37,
                // and since 37 < 38 the tail "b" is added.
                if (right_index != -1 && right_index + 16 < text.Length)
                {
                    string text_right = text.Substring(right_index + 16);
                    if (text_right != null)
                    {
                        paragraph.Add(text_right);
                    }
                }
            }
            else
            {
                string main_string = text;
                if (main_string != null)
                {
                    paragraph.Add(main_string);
                }
            }
        }
    }
}
