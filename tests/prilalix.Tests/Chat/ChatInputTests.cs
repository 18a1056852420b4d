/*
 * Feeds every emoticon code of the shipped catalog through the chat input's emoji backspace,
 * checking that each press removes a whole code just before the caret and leaves the text on both
 * sides intact.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using prilalix.Service;
using Xunit;

namespace prilalix.Tests.Chat
{
    /// <summary>
    /// The chat input's emoji backspace (SessionPageVM hands it to StickerUtil.DeleteLastEmoji)
    /// on the emoticon codes of the app's catalog, Assets/Emoticon/emoji.xml.
    /// </summary>
    public class ChatInputTests
    {
        [Fact]
        public void EmojiBackspaceRemovesACatalogCodeWhole()
        {
            string catalog = Path.Combine(AppContext.BaseDirectory, "Assets", "Emoticon", "emoji.xml");
            var tags = XDocument.Load(catalog).Descendants("Emoticon").Select(e => (string)e.Attribute("Tag")).ToList();
            Assert.NotEmpty(tags);

            foreach (string tag in tags)
            {
                string text = "hi" + tag + tag + "!";
                // The caret sits just before "!"; for a tag of length 3, "hi"+tag+tag+"!" has
                // length 9 and the caret is 8, and after one deletion 8 - 3 = 5 is again just
                // before "!".
                int caret = text.Length - 1;
                text = StickerUtil.DeleteLastEmoji(text, caret);
                Assert.Equal("hi" + tag + "!", text);
                text = StickerUtil.DeleteLastEmoji(text, caret - tag.Length);
                Assert.Equal("hi!", text);
            }
        }
    }
}
