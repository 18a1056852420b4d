/*
 * Defines combinable text style bits. For example, Bold | Link is 0x0009, and Normal, being zero,
 * means no style bit is set.
 */
using System;

namespace prilalix.Data
{
    [FlagsAttribute]
    public enum TextRenderType : int
    {
        Normal = 0x0000,

        Bold = 0x0001,

        Italic = 0x0002,

        UnderLine = 0x0004,

        Link = 0x0008,

        Image = 0x0010,

        Font = 0x0020,
    }
}
