/*
 * Picks the "CanBeSubscribed" or "CannotBeSubscribed" template from Resources by parsing the
 * item's text as a boolean. A null item yields no template.
 */
using nbiz.provider;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Common;
using prilalix.Data;

namespace prilalix.ViewModel
{
    public class PaCanbeSubscribedTemplateSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // bool.Parse accepts "True" or "False" in any case; any other text throws
            // FormatException.
            bool canBeSubscribed = bool.Parse(item.ToString());
            DataTemplate content = Resources[Default] as DataTemplate;

            if (canBeSubscribed)
            {
                content = Resources["CanBeSubscribed"] as DataTemplate;
            }
            else
            {
                content = Resources["CannotBeSubscribed"] as DataTemplate;
            }

            return content;
        }
    }
}
