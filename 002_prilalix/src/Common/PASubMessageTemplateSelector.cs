/*
 * Selects a template keyed by the runtime class name of a public-account sub-message. Non-PA items
 * get no template (null), a missing sub-message gets Default, and an unmatched class name falls
 * back to the Default key.
 */
using prilalix.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// 按公众号子消息类型选择模板
    /// </summary>
    public class PASubMessageTemplateSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            PublicAccountMessage paMessage = item as PublicAccountMessage;

            if (paMessage == null)
            {
                return null;
            }

            if (paMessage.SubMessage == null)
            {
                return Resources[Default] as DataTemplate;
            }

            // GetType().Name is the short runtime class name, so a PASingleActivityMsg sub-message
            // looks up "PASingleActivityMsg".
            DataTemplate itemTemplate = TryGetResources(paMessage.SubMessage.GetType().Name);

            if (itemTemplate == null)
            {
                itemTemplate = TryGetResources(Default);
            }
            return itemTemplate;
        }
    }
}
