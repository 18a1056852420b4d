// Stands in for the messaging engine's EmoticonProvider (the maker's native component, which can't be
// had). Marks the emoticon codes in a message text: each code of the app's emoticon catalog
// (Assets/Emoticon/emoji.xml of the installed app: <Emoticon Tag="code" File="image"/>) found in the
// text becomes <prilalix_emot>image</prilalix_emot>, which the text views draw as that image; the
// longest code wins where codes overlap.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace nbiz.provider
{
    public static class EmoticonProvider
    {
        private const string kOpen = "<prilalix_emot>";
        private const string kClose = "</prilalix_emot>";

        private static readonly object gate_ = new object();
        private static Dictionary<string, string> files_by_tag_;
        private static int longest_tag_;

        public static string ProcessTextMsgEmoticon(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text ?? string.Empty;
            }
            Dictionary<string, string> catalog = Catalog();
            if (catalog.Count == 0)
            {
                return text;
            }
            var sb = new StringBuilder(text.Length);
            int i = 0;
            while (i < text.Length)
            {
                string file = null;
                int length = Math.Min(longest_tag_, text.Length - i);
                for (; length > 0; length--)
                {
                    if (catalog.TryGetValue(text.Substring(i, length), out file))
                    {
                        break;
                    }
                }
                if (file != null && length > 0)
                {
                    sb.Append(kOpen).Append(file).Append(kClose);
                    i += length;
                }
                else
                {
                    sb.Append(text[i]);
                    i++;
                }
            }
            return sb.ToString();
        }

        private static Dictionary<string, string> Catalog()
        {
            lock (gate_)
            {
                if (files_by_tag_ != null)
                {
                    return files_by_tag_;
                }
                var map = new Dictionary<string, string>(StringComparer.Ordinal);
                string path = Path.Combine(AppContext.BaseDirectory, "Assets", "Emoticon", "emoji.xml");
                if (File.Exists(path))
                {
                    try
                    {
                        var doc = new XmlDocument();
                        doc.Load(path);
                        foreach (XmlElement e in doc.GetElementsByTagName("Emoticon").OfType<XmlElement>())
                        {
                            string tag = e.GetAttribute("Tag");
                            string file = e.GetAttribute("File");
                            if (tag.Length > 0 && file.Length > 0)
                            {
                                map[tag] = file;
                            }
                        }
                    }
                    catch (XmlException)
                    {
                        map.Clear();
                    }
                }
                longest_tag_ = map.Count == 0 ? 0 : map.Keys.Max(k => k.Length);
                files_by_tag_ = map;
                return map;
            }
        }
    }
}
