/*
 * For enum items, looks up a template named after the enum member. Non-enum items and missed
 * lookups go to the base selector.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    public class EnumDataTemplateSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            DataTemplate itemTemplate = null;
            if (item is Enum)
            {
                // Enum.GetName returns the declared member name, or null for a numeric value that
                // has no named member.
                string key = Enum.GetName(item.GetType(), item);
                itemTemplate = TryGetResources(key);
                if (itemTemplate != null)
                {
                    return itemTemplate;
                }
            }
            return base.SelectTemplateCore(item, container);
        }
    }
}
