/*
 * Holds the button sets a custom message box can show and the result it reports.
 */
namespace prilalix.Common.Controls
{
    public enum CustomMessageBoxButton
    {
        None,
        Ok,
        OkCancel,
    }

    public enum CustomMessageBoxResult
    {
        /// <summary>
        /// This is value zero, so an unset result reads as LeftButton, not None.
        /// </summary>
        LeftButton,
        RightButton,
        None
    }
}
