/*
 * Turns a backspace at a caret position into an edit that removes either a whole slash-led emoji
 * code or one character, and recognises three fixed sticker set names.
 */
using System;
using System.Collections.Generic;

namespace prilalix.Service
{
    public static class StickerUtil
    {
        public static string DeleteLastEmoji(string input, int selectionStart)
        {
            // A caret at or before the start has nothing before it to delete, so the text comes
            // back unchanged.
            if (selectionStart <= 0) return input;
            //删除当前的emoji "/xxx" => ""
            int start = input.LastIndexOf("/", selectionStart - 1);
            // The slash must lie within 7 characters before the caret: for "hi/abc" with caret 6,
            // the slash is at 2, 6-2=4, so "/abc" is cut and "hi" remains.
            if (start != -1 && selectionStart - start <= 7) return input.Remove(start, selectionStart - start);

            //删除字母 'a' => ""
            if (input.Length > selectionStart) return input.Substring(0, selectionStart - 1) + input.Substring(selectionStart, input.Length - selectionStart);
            //删除末尾的一个字符
            if (input.Length > 0) return input.Substring(0, input.Length - 1);

            return input;
        }

        /// <summary>
        /// Ordinal comparison, so matching is exact and case-sensitive; any other name, null
        /// included, gives false.
        /// </summary>
        public static Boolean IsLocalChartlet(string name)
        {
            return String.CompareOrdinal(name, "prx") == 0 || String.CompareOrdinal(name, "xxy") == 0 || String.CompareOrdinal(name, "ajmd") == 0;
        }
    }
}
