/*
 * Converts the bound item to a bool and uses its text as the template resource key. It falls back
 * to the base selector when that lookup yields null.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    public class BooleanDataTemplateSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            DataTemplate itemTemplate = null;
            bool value = Convert.ToBoolean(item);
            // bool.ToString gives "True" or "False", so resource keys must use that casing.
            // Convert.ToBoolean turns a null item into false, so null looks up "False".
            string key = value.ToString();
            itemTemplate = TryGetResources(key);
            if (itemTemplate != null)
            {
                return itemTemplate;
            }

            return base.SelectTemplateCore(item, container);
        }
    }
}
