/*
 * Looks up a bubble template named after the message's BubbleTypeUI value, using Default for a
 * null item or an unmatched name.
 */
using nbiz.provider;
using prilalix.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// MsgItem气泡容器选择
    /// </summary>
    public class ChatMsgTypeSeletor : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item == null)
            {
                return Resources[Default] as DataTemplate;
            }

            var msg = item as SessionMsgData;
            // ToString on the enum gives its member name, so resource keys must match those names
            // exactly.
            DataTemplate l = TryGetResources(msg.BubbleTypeUI.ToString());

            if (l == null)
            {
                return Resources[Default] as DataTemplate;
            }
            else
            {
                return l;
            }
        }
    }
}
