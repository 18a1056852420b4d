/*
 * Declares the two visual states Open and Closed; Open is the default.
 */
using prilalix.Common;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    public enum DialPanelVisualState
    {
        Open,
        Closed,
    }
}
