using System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Utilities
{
    public static class TextBoxExtension
    {
        /// <summary>
        /// 设置群备注的文本框光标到最后一个字符
        ///<param name="textbox">文本框</param>
        /// </summary>
        public static void SetCaretToEnd(this TextBox textbox)
        {
            // Focus is set first, then the caret is placed after the last character.
            textbox.Focus(FocusState.Pointer);
            textbox.Select(textbox.Text.Length, 0);
        }

        /// <summary>
        /// 设置文本框光标到pos处
        /// <param name="textbox">文本框</param>
        /// <param name="pos">位置</param>
        /// </summary>
        public static void SetCaret(this TextBox textbox, int pos)
        {
            var posToSet = pos;
            // The position is clamped to 0..Text.Length. For example, -3 becomes 0, and 50 on a
            // 10-character text becomes 10.
            if (pos < 0)
                posToSet = 0;

            if (pos > textbox.Text.Length)
                posToSet = textbox.Text.Length;

            textbox.Select(posToSet, 0);
            textbox.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// 检查文本框的字符数是否超过限制，超过则坐截取处理
        /// </summary>
        /// <param name="box"></param>
        /// <param name="limit"></param>
        public static async void CheckTextCharsCountLimit(this TextBox box, int limit)
        {
            string text;
            int count = 0;
            char c;
            int nIndex;
            bool bOversize;

            //ensure triggered in the working thread.
            DispatchedHandler handler = null;

            text = box.Text;
            count = 0;
            nIndex = 0;
            bOversize = false;
            for (nIndex = 0; nIndex < text.Length; nIndex++)
            {
                c = text[nIndex];
                // Characters below 255 count 1 and all others count 2. For example, with limit 5,
                // "ab中文" counts 1, 2, 4, 6 and stops at index 3.
                if (c < 255)
                    count++;
                else
                    count += 2;

                if (count > limit)
                {
                    // nIndex is left at the first character that crosses the limit, so Substring
                    // keeps only the characters that fit ("ab中" above).
                    bOversize = true;
                    break;
                }
            }

            //context menu paste a large count of string will cause too much time for ui task
            //so we bear some ui switch overload to bear off the copied chars.
            if (bOversize)
            {
                // The write is dispatched to the UI thread. It replaces the box text with a prefix
                // of the text read before the loop.
                await box.Dispatcher.RunAsync(
                        CoreDispatcherPriority.Normal,
                        handler ?? (handler = delegate
                        {
                            box.Text = text.Substring(0, nIndex);
                            box.SetCaretToEnd();//pos to end
                        })
                        );
            }
        }
    }
}
