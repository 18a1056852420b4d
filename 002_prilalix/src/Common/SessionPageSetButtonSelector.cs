/*
 * Picks a settings-page layout from a SessionType: multi-chat sessions get "team", and all other
 * types get "default".
 */
using nbiz.provider;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// 会话界设置页面单个列表布局模板
    /// </summary>
    public class SessionPageSetButtonSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item == null)
            {
                return Resources[Default] as DataTemplate;
            }
            // Unboxing cast: the item must be a boxed SessionType value.
            SessionType type = (SessionType) item;
            if (type == SessionType.kSessionTypeMultiChat)
            {
                return TryGetResources("team");
            }

            // This literal lowercase "default" key is a separate lookup from the Default property
            // used for a null item.
            return TryGetResources("default");
        }
    }
}
