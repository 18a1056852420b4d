/*
 * Picks the template for a public-account activity message. A single-activity sub-message is
 * parsed into PAActivityMsgType and then mapped to the template keyed by the Normal member's name.
 * Null, non-PA items and other sub-message kinds use the Default key.
 */
using System;
using prilalix.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// 活动消息数据模板选择器
    /// </summary>
    public class PAActivityMsgTemplateSelector : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            PublicAccountMessage paMessage = item as PublicAccountMessage;
            if (paMessage == null)
            {
                return TryGetResources(Default);
            }

            DataTemplate itemTemplate = null;
            if (paMessage.SubMessage is PASingleActivityMsg)
            {
                PASingleActivityMsg subMessage = paMessage.SubMessage as PASingleActivityMsg;
                // SubsubType's text must be a PAActivityMsgType name or number, or Enum.Parse
                // throws ArgumentException.
                var subType = Enum.Parse(typeof(PAActivityMsgType), subMessage.SubsubType.ToString());
                if (subType != null)
                {
                    // Every parsed subtype maps to the same key, the name of
                    // PAActivityMsgType.Normal.
                    itemTemplate = TryGetResources(PAActivityMsgType.Normal.ToString());
                }
            }
            if (itemTemplate == null)
            {
                // Used both for non-activity sub-messages and for a missing "Normal" resource.
                itemTemplate = TryGetResources(Default);
            }
            return itemTemplate;
        }
    }
}
