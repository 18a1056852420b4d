using System.Windows;
using nmbiz.MessageHandlers;

namespace prilalix.View
{
    /// <summary>
    /// kCreating is 0 and is the default for an unassigned field.
    /// </summary>
    public enum DialBackState
    {
        kCreating,
        kDialing,
        kCanceled,
        kFailed,
        kCompleted
    }
}
