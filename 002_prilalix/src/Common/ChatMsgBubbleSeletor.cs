/*
 * Chooses the bubble template for a chat message, mostly by its content type. Location messages
 * split left or right by sender, while stickers, cards and voice, image or video content get fixed
 * keys. Types inside an "unknown" range get their own template. Everything else is placed by UI
 * position, either "right" or Default.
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
    public class ChatMsgBubbleSeletor : CustomDataTemplateSelector
    {
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item == null)
            {
                return Resources[Default] as DataTemplate;
            }

            // Non-null items are expected to be SessionMsgData; only null is handled before msg is
            // read.
            var msg = item as SessionMsgData;

            switch (msg.MsglogContentType)
            {
                //位置消息
                case (((MsgLogContentType.kMsgLogContentLocation))):
                    // Only location messages choose their side from IsMyMsg; the final branch uses
                    // MsgPosUI instead.
                    if (msg.IsMyMsg)
                    {
                        return TryGetResources("rightlocation");
                    }
                    else
                    {
                        return TryGetResources("leftlocation");
                    }
                //贴图消息
                case (((MsgLogContentType.kMsgLogContentSticker))):
                    // The switch cases return the lookup result as is, with no fallback to
                    // Default.
                    DataTemplate s = TryGetResources("sticker");

                    return s;
                //名片消息
                case (((MsgLogContentType.kMsgLogContentSharedCard))):
                    DataTemplate t = TryGetResources("card");

                    return t;

                //语音消息、图片消息、视频消息
                case (((MsgLogContentType.kMsgLogContentVoice))):
                case (((MsgLogContentType.kMsgLogContentImage))):
                case (((MsgLogContentType.kMsgLogContentVideo))):
                    DataTemplate d = TryGetResources("content");

                    return d;
            }

            // Both bounds are exclusive and compared as ints, so neither EntityUnknown nor MsgBase
            // itself takes the "unknown" template.
            if ((int) msg.MsglogContentType > (int) (MsgLogContentType.kMsgLogContentEntityUnknown) &&
                (int) msg.MsglogContentType < (int) MsgLogContentType.kMsgLogContentMsgBase)
            {
                DataTemplate t = TryGetResources("unknown");

                return t;
            }
            else
            {
                // Only kMsgPosRight gets "right"; every other position, including mid or none,
                // gets Default.
                if (msg.MsgPosUI == MsgPos.kMsgPosRight)
                {
                    return TryGetResources("right");
                }
                else
                {
                    return Resources[Default] as DataTemplate;
                }
            }
        }
    }
}
