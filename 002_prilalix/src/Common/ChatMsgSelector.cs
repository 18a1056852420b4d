using nbiz.provider;
using prilalix.Data;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common
{
    /// <summary>
    /// MsgItem容器选择
    /// </summary>
    public class ChatMsgSelector : CustomDataTemplateSelector
    {
        /// <summary>
        /// Sends public-account content to the "pa" template: either the PA image content type or a
        /// PA message whose subtype is RichText. All other messages use Default.
        /// </summary>
        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item == null)
            {
                return Resources[Default] as DataTemplate;
            }

            var msg = item as SessionMsgData;

            // The null check on PAMessage keeps the RichText test from reading a missing PA
            // payload; the content-type test alone is enough to match.
            if (msg.MsglogContentType == MsgLogContentType.kMsgLogContentPAImage ||(msg.PAMessage!= null && msg.PAMessage.SubType == PAMessageSubtype.RichText))
            {
                return TryGetResources("pa");
            }
            else
            {
                return Resources[Default] as DataTemplate;
            }
        }
    }
}
