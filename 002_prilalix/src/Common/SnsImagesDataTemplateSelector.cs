/*
 * Chooses a feed image layout by the number of media items. One item uses "ImageOne", four use
 * "ImageFour", and any other positive count uses "xDefault". Null, empty or non-list items, and
 * missed lookups, go to the base selector.
 */
using System.Collections.Generic;
using prilalix.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    public class SnsImagesDataTemplateSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item != null)
            {
                // The as cast only matches List<SnsFeedMedia> or a subclass of it; arrays or other
                // collection types yield null and reach the base selector.
                List<SnsFeedMedia> merchList = item as List<SnsFeedMedia>;
                if (merchList != null && merchList.Count > 0)
                {
                    DataTemplate itemTemplate = null;
                    if (merchList.Count == 1)
                    {
                        itemTemplate = TryGetResources("ImageOne");
                    }
                    else if (merchList.Count == 4)
                    {
                        itemTemplate = TryGetResources("ImageFour");
                    }
                    else
                    {
                        // Covers counts such as 2, 3 or 9.
                        itemTemplate = TryGetResources("xDefault");
                    }

                    if (itemTemplate != null)
                        return itemTemplate;

                }
            }
            return base.SelectTemplateCore(item, container);

        }
    }
}
