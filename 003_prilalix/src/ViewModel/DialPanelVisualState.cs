using prilalix.Common;
using prilalix.Resources;
using prilalix.ViewModel.Commands;
using nmbiz.MessageHandlers;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Open is 0 and is the default value of an unassigned field.
    /// </summary>
    public enum DialPanelVisualState
    {
        Open,
        Closed,
    }
}
