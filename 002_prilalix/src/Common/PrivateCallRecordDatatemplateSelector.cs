/*
 * For call-record items, uses the template named after the record's CallType. Other items, or a
 * call type with no matching resource, go to the base selector.
 */
using prilalix.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// mycall private 单行样式布局表达式
    /// </summary>
    public class PrivateCallRecordDatatemplateSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            DataTemplate itemTemplate = null;
            PrivateCallRecord record = item as PrivateCallRecord;
            if (record != null)
            {
                // ToString on CallType gives its member name, which must equal the resource key.
                string key = record.CallType.ToString();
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
