/*
 * Picks the outer list-item template from a message's UI position. None and Right share "Normal",
 * and Mid gets "Mid". Any other position looks up a key equal to its enum name, falling back to
 * Default.
 */
using prilalix.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// ChatMsgListItem容器选择器 左、右、中
    /// </summary>
    public class ChatMsgListItemSelector : CustomDataTemplateSelector
    {
        /// <summary>
        /// Overrides the one-argument overload, unlike the other selectors here, which override the
        /// item-and-container form.
        /// </summary>
        protected override DataTemplate SelectTemplateCore(object item)
        {
            if (item == null)
            {
                return Resources[Default] as DataTemplate;
            }

            var msg = item as SessionMsgData;
            if ( msg.MsgPosUI == MsgPos.kMsgPosNone || msg.MsgPosUI == MsgPos.kMsgPosRight)
            {
                return TryGetResources("Normal");
            }
            else if(msg.MsgPosUI == MsgPos.kMsgPosMid)
            {
                return TryGetResources("Mid");
            }
            else
            {
                // The key is the enum member's name, so a resource must be named exactly like the
                // position value.
                DataTemplate l = TryGetResources(msg.MsgPosUI.ToString());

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
}
