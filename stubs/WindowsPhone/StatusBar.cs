// Stands in for Windows.UI.ViewManagement.StatusBar of the Windows Phone 8.1 host (the phone's
// system tray), which the Windows 10 SDK projection lacks. The phone's shell drew the bar; with no
// shell here the stand-in keeps the colours and opacity the app sets, and showing or hiding it
// completes at once with nothing drawn.
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;

namespace Windows.UI.ViewManagement
{
    public sealed class StatusBar
    {
        private static readonly StatusBar current_ = new StatusBar();

        private StatusBar()
        {
        }

        /// <summary>
        /// The one status bar of the app's view.
        /// </summary>
        public static StatusBar GetForCurrentView()
        {
            return current_;
        }

        public double BackgroundOpacity { get; set; }

        public Color? ForegroundColor { get; set; }

        public Color? BackgroundColor { get; set; }

        public IAsyncAction ShowAsync()
        {
            return Task.CompletedTask.AsAsyncAction();
        }

        public IAsyncAction HideAsync()
        {
            return Task.CompletedTask.AsAsyncAction();
        }
    }
}
