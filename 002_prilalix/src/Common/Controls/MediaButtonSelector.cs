/*
 * Picks a button template for each media function item: the Default resource for null, otherwise
 * the resource keyed by the function ID's enum name.
 */
using Windows.UI.Xaml;

namespace prilalix.Common.Controls
{
    public class MediaButtonSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item)
        {
            if (item == null)
            {
                return this.Resources[Default] as DataTemplate;
            }
            // Any non-null item that is not a MediaFunctionData makes this cast throw
            // InvalidCastException.
            MediaFunctionData mediaFun = (MediaFunctionData)item;
            return TryGetResources(mediaFun.FunctionID.ToString());
        }
    }
}
