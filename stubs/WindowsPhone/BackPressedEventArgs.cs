// Stands in for Windows.Phone.UI.Input.BackPressedEventArgs of the Windows Phone 8.1 host (not in
// the Windows 10 SDK projection): the hardware back key's event data. Handled = true keeps the
// shell from leaving the app.
namespace Windows.Phone.UI.Input
{
    public sealed class BackPressedEventArgs
    {
        public bool Handled { get; set; }
    }
}
