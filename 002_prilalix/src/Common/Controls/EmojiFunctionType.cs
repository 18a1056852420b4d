/*
 * Names the two emoji functions, Enter and Shop, numbered zero and one in declaration order.
 */
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using prilalix.Common;
using prilalix.Data;

namespace prilalix.Common.Controls
{
    public enum EmojiFunctionType
    {
        Enter,

        Shop
    }
}
