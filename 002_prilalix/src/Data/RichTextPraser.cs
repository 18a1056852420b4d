/*
 * Splits a small HTML-like rich text string into a flat list of ElementInfo runs for rendering.
 * Text between tags becomes a run. An opening tag is pushed on a stack with its attributes, and
 * its closing tag pops it and applies the tag's render type and attributes to the last run that is
 * not a line break. Self-closing tags with attributes become attribute-only runs, and br tags
 * become newline runs. Types are OR-combined, so nested tags stack: "<a href=...><b>x</b></a>"
 * leaves x as Bold|Link carrying the href attribute.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace prilalix.Data
{
    public class ElementInfo
    {
        public TextRenderType Type;
        // Text | Uri
        public object Value;

        public Dictionary<string, string> Attributes;

        /// <summary>
        /// Creates the dictionary on first use and copies entries over it, so a later key replaces
        /// an earlier one. An outer tag, closing after an inner one, therefore wins on shared
        /// attribute names.
        /// </summary>
        public void AddAttrib(Dictionary<string, string> attrib)
        {
            if (Attributes == null)
            {
                Attributes = new Dictionary<string, string>();
            }

            foreach (var item in attrib)
            {
                Attributes[item.Key] = item.Value;
            }
        }
    }

    public class HtmlNode
    {
        public string TagName;
        /// <summary>
        /// Starts empty so a tag without attributes merges nothing when it closes.
        /// </summary>
        public Dictionary<string, string> Attributes = new Dictionary<string, string>();
    }

    public class RichTextPraser
    {
        private string _contentString = null;
        
        /// <summary>
        /// Open tags waiting for their closing tag; br is never pushed.
        /// </summary>
        private Stack<HtmlNode> _tagStack = new Stack<HtmlNode>();
        private Dictionary<string, TextRenderType> _tagTypeDictionary = new Dictionary<string, TextRenderType>();
        private void MappingTag2Type()
        {
            _tagTypeDictionary["a"] = TextRenderType.Link;
            _tagTypeDictionary["b"] = TextRenderType.Bold;
            _tagTypeDictionary["i"] = TextRenderType.Italic;
            _tagTypeDictionary["u"] = TextRenderType.UnderLine;
            _tagTypeDictionary["image"] = TextRenderType.Image;
            _tagTypeDictionary["font"] = TextRenderType.Font;
        }

        /// <summary>
        /// Tags missing from the map, such as br, render as Normal.
        /// </summary>
        private TextRenderType GetTagType(string tag)
        {
            if (_tagTypeDictionary.ContainsKey(tag))
            {
                return _tagTypeDictionary[tag];
            }

            return TextRenderType.Normal;
        }


        public RichTextPraser(string content)
        {
            _contentString = content;
            MappingTag2Type();
        }

        /// <summary>
        /// Runs accumulate in this field during parsing, and this same list object is what Prase
        /// returns.
        /// </summary>
        private List<ElementInfo> elements = new List<ElementInfo>();

        //获取紧邻着的tag,例如br/,并移动到紧着tag所在位置index
        private string GetNextTag(ref int index)
        {
            // Reads the tag name up to '>' or a space and leaves index on that character. For "br"
            // and "br/" it then moves on to '>', so "<br />" and "<br/>" both end with index on
            // '>'.
            string tag = string.Empty;
            while (index < _contentString.Length && _contentString[index] != '>' && _contentString[index] != ' ')
            {
                tag += _contentString[index++];
            }

            if (tag == "br" || tag == "br/")
            {
                while (index < _contentString.Length && _contentString[index] != '>')
                {
                    index++;
                }
            }

            return tag.Trim();
        }

        /// <summary>
        /// Collects characters up to the next '&lt;' or the end of the string, leaving index on the
        /// '&lt;'.
        /// </summary>
        private string ParseNomalText(ref int index)
        {
            string text = string.Empty;
            while (index < _contentString.Length && _contentString[index] != '<')
            {
                text += _contentString[index++];
            }
            return text;
        }


        private void PraseImageTag(ref int index)
        {
        }
        /// <summary>
        /// 解析html属性,如:href="http://www.baidu.com"
        /// </summary>
        private Dictionary<string,string> PraseAttribs(ref int index,out bool isClose)
        {
            Dictionary<string, string> attribs = null;
            // Finds the '>' that ends the tag first. A '/' just before it marks a self-closing
            // tag, and the attribute scan then stops at that '/'.
            int startpos = index;
            int curIndex = index;
            isClose = false;

            //得到'>'
            while (startpos < _contentString.Length && _contentString[startpos] != '>')
            {
                startpos++;
            }

            try
            {
                if (startpos < _contentString.Length && _contentString[startpos - 1] == '/')
                {
                    isClose = true;
                    startpos--;
                }
                
                attribs = new Dictionary<string, string>();

                var attrString = _contentString.Substring(curIndex, startpos - curIndex);
                StringBuilder attribName = new StringBuilder();
                StringBuilder attribValue = new StringBuilder();
                // Non-space characters build the name. At '=' the value is read between the next
                // pair of quotes, of either kind, and stored. Example: href="u" target='t' gives
                // {href: u, target: t}, and a repeated name overwrites the earlier value.
                while (curIndex < startpos)
                {
                    if (_contentString[curIndex] == '=')
                    {
                        while (curIndex < startpos && _contentString[curIndex] != '"' && _contentString[curIndex] != '\'')
                        {
                            curIndex++;
                        }

                        curIndex++;

                        while (curIndex < startpos && _contentString[curIndex] != '"' && _contentString[curIndex] != '\'')
                        {
                            attribValue.Append(_contentString[curIndex]); ;
                            curIndex++;
                        }

                        curIndex++;

                        attribs[attribName.ToString()] = attribValue.ToString();
                        attribName.Clear();
                        attribValue.Clear();
                    }
                    else
                    {
                        if (_contentString[curIndex] != ' ')
                        {
                            attribName.Append(_contentString[curIndex]);
                        }
                        curIndex++;
                    }
                }

                // Leaves index just past '>'. A self-closing end stopped on the '/', so two steps
                // are needed.
                index = isClose ? startpos + 2 : startpos + 1;
            }
            catch (Exception ex)
            {
                isClose = false;
                // Any indexing error is rethrown as a general Exception with the original message
                // appended.
                throw new Exception("prase html richtext attrib error:" + ex.Message);
            }

            return attribs;
        }

        /// <summary>
        /// Walks the string once, treating '&lt;' as the start of a tag and anything else as the
        /// start of a text run.
        /// </summary>
        public List<ElementInfo>  Prase()
        {
            var len = _contentString.Length;
            int i = 0;

            while (i < len)
            {
                if (_contentString[i] == '<')
                {
                    i++;
                    if (i < len)
                    {
                        if (_contentString[i] == '/')
                        {
                            i++;
                            var tag = GetNextTag(ref i);

                            // A closing tag with no open tag makes Pop throw on the empty stack. A
                            // name that differs from the last open tag throws the format exception
                            // below.
                            HtmlNode parentNode = _tagStack.Pop();

                            if (parentNode.TagName != tag)
                            {
                                throw new Exception("Invalid RichTextString format");
                            }

                            // Steps past the '>' that GetNextTag stopped on.
                            i++;

                            ElementInfo item = null;

                            // Searches back past newline runs, so "<b>x<br/></b>" still bolds x. A
                            // run whose Value is null, such as a self-closing tag's run, stops the
                            // search and receives nothing.
                            for (int index = elements.Count - 1; index >= 0; index--)
                            {
                                if (!System.Environment.NewLine.Equals(elements[index].Value))
                                {
                                    item = elements[index];
                                    break;
                                }
                            }

                            if (item != null && item.Value != null)
                            {
                                item.AddAttrib(parentNode.Attributes);
                                item.Type |= GetTagType(tag);
                            }
                        }
                        else
                        {
                            var tag = GetNextTag(ref i);
                            HtmlNode node = new HtmlNode();
                            node.TagName = tag;
                            // br has no closing tag, so it is never pushed; every other tag waits
                            // for its closing tag or a self-closing end.
                            if (!tag.StartsWith("br"))
                            {
                                _tagStack.Push(node);
                            }

                            // A space after the name means attributes follow. The node is already
                            // on the stack, so the attributes set here are there when its closing
                            // tag pops it.
                            if (_contentString[i] == ' ')
                            {
                                i++;
                                bool isClosed;
                                node.Attributes = PraseAttribs(ref i,out isClosed);

                                // A self-closing tag gives an attribute-only run with no Value and
                                // is popped at once; br was never pushed, so it is not popped.
                                if (isClosed)
                                {
                                    var elemInfo = new ElementInfo();
                                    elemInfo.Attributes = node.Attributes;
                                    elemInfo.Type = GetTagType(tag);
                                    if (!tag.StartsWith("br"))
                                    {
                                        _tagStack.Pop();
                                    }
                                    elements.Add(elemInfo);
                                }
                            }
                            else if (_contentString[i] == '>')
                            {
                                // A '>' that is the last character ends parsing, so a br at the
                                // very end adds no newline run.
                                if (i == len - 1)
                                {
                                    break;
                                }

                                if (tag.StartsWith("br"))
                                {
                                    var elemInfo = new ElementInfo();
                                    elemInfo.Value = System.Environment.NewLine;
                                    elements.Add(elemInfo);
                                }
                                i++;
                            }
                        }
                    }
                }
                else
                {
                    // Text runs start as Normal; closing tags later OR their flags into them.
                    var text = ParseNomalText(ref i);

                    var elemInfo = new ElementInfo();
                    elemInfo.Value = text;

                    elements.Add(elemInfo);
                }
            }

            return elements;
        }
    }
}
