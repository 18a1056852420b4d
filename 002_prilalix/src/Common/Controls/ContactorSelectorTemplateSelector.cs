/*
 * Picks a DataTemplate for a contact item by looking up the item's string form in the selector's
 * Resources, and falls back to the template stored under Default.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using prilalix.Data;

namespace prilalix.Common.Controls
{
    /// <summary>
    /// 联系人显示时选择界面模板的选择器
    /// </summary>
    public class ContactorSelectorTemplateSelector : CustomDataTemplateSelector
    {
        /// <summary>
        /// 根据不同的item选择不同的选择界面模板
        /// </summary>
        /// <param name="item">联系人</param>
        /// <param name="container">容器</param>
        /// <returns>联系人对应的选择界面模板</returns>
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            // The lookup key is whatever item.ToString() returns; a value that is not a
            // DataTemplate becomes null through the as cast.
            DataTemplate template = Resources[item.ToString()] as DataTemplate;

            if (template == null)
            {
                template = Resources[Default] as DataTemplate;
            }

            return template;
        }
    }
}
