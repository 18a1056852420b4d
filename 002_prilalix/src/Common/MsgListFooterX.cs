/*
 * Lists the message list footer kinds: default, typing or SMS tip. It also holds the function
 * combinations and seven function kinds, each numbered from zero in declaration order.
 */
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace prilalix.Common
{
    public enum MsgListFooterTypeEnum
    {
        Default,
        Typing,
        SmsTip
    }
}

namespace prilalix.Common.Controls
{
    public enum FunctionCombinationEnum
    {
        /// <summary>
        /// This is value zero, so an unset combination means kNone rather than kDefault.
        /// </summary>
        kNone,
        kDefault,
        kWithTelNumber
    }

    public enum FunctionEnum
    {
        kPhotoAlbum,
        kPhoto,
        kLocation,
        kSMS,
        kTel,
        kMusic,
        kNameCard
    }
}
