using System;
using System.Linq;
using nbiz.provider;

namespace prilalix.Service.Helpers
{
    /// <summary>
    /// Tells whether a sticker name is one of the three names in a fixed comma-separated list,
    /// using string Contains.
    /// </summary>
    static class EmoticonHelper
    {
        public static bool IsLocalSticker(string name)
        {
            string stickers = "xxy,ajmd,prx";
            if (stickers.Contains(name))
            {
                return true;
            }
            return false;
        }
    }
}
