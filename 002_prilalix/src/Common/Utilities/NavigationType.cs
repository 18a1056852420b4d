/*
 * Classifies a navigation. Normal is zero, so an unset value reads as a plain navigation rather
 * than as InvalidUri.
 */
using Windows.Storage;
using Windows.Storage.Streams;
using prilalix.Common.Controls;
using prilalix.Common.Utilities;
using prilalix.Data;

namespace prilalix.Common.Utilities
{
    public enum NavigationType
    {
        //普通的navigation，不包含具体的行为
        Normal,

        //带有PA卡片的navigation
        PACard,

        //带有订阅行为的PA链接navigation
        PASubscribe,

        //带有取消订阅行为的PA链接navigation
        PAUnsubscribe,

        //InvalidUri
        InvalidUri
    }
}
