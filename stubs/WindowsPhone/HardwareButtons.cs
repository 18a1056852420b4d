// Stands in for Windows.Phone.UI.Input.HardwareButtons of the Windows Phone 8.1 host, which the
// Windows 10 SDK projection lacks. The phone's shell raised BackPressed when the hardware back key
// was pressed; with no phone shell here nothing raises it, and the handlers the app adds just stay
// subscribed.
using System;

namespace Windows.Phone.UI.Input
{
    public static class HardwareButtons
    {
        public static event EventHandler<BackPressedEventArgs> BackPressed;
    }
}
