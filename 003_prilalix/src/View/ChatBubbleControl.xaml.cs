using System.Windows;

namespace prilalix.View
{
    /// <summary>
    /// kWaiting is 0 and is the default for an unassigned field.
    /// </summary>
    public enum DialBackState
    {
        kWaiting,
        kDialing,
        kCanceled,
        kFailed,
        kCompleted
    }
}
