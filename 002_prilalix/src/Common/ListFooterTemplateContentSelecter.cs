/*
 * Chooses the list footer template named after the footer-type value; a null item gets Default.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    public class ListFooterTemplateContentSelecter : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item == null)
            {
                 return Resources[Default] as DataTemplate;
            }
            // This cast unboxes, so the item must be a boxed footer-type value.
            MsgListFooterTypeEnum bite = (MsgListFooterTypeEnum)item;

            return TryGetResources(bite.ToString());
        }
    }
}
