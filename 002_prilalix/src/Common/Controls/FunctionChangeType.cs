/*
 * Lists three ways a function list can change: add, remove or insert, numbered 0 to 2.
 */
using Windows.Foundation;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{
    public enum FunctionChangeType
    {
        kAdd,
        kRemove,
        kInsert,
    }
}
