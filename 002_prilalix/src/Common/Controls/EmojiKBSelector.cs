/*
 * Picks a data template for keyboard items from the inherited Resources dictionary: the template
 * keyed by Default for a null item, the "sticker" template for sticker items, and the "emoji"
 * template for any other item.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;

using prilalix.Common;
using prilalix.Data;

namespace prilalix.Common.Controls
{
    public class EmojiKBSelector : CustomDataTemplateSelector
    {
        /// <summary>
        /// Only this single-argument overload is overridden, so the container overload inherited
        /// from CustomDataTemplateSelector still chooses templates by type name and Default.
        /// </summary>
        protected override Windows.UI.Xaml.DataTemplate SelectTemplateCore(object item)
        {
            if (item == null)
            {
                return this.Resources[Default] as Windows.UI.Xaml.DataTemplate;
            }
            StickerData data = item as StickerData;
            if (data.Type == StickerDataType.Sticker)
            {
                return this.Resources["sticker"] as Windows.UI.Xaml.DataTemplate;
            }
            else
            {
                return this.Resources["emoji"] as Windows.UI.Xaml.DataTemplate;
            }
        }
    }
}
