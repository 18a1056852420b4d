namespace prilalix.Common.Controls
{
    /// <summary>
    /// Data context of the PrilalixWebViewer page.
    /// </summary>
    public class WebViewDataContext : NotificationObject
    {
    }
}
