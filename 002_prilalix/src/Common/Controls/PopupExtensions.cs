/*
 * Extension methods on Popup that turn its Opened and Closed events into awaitable tasks, plus a
 * helper that sizes the popup's content. Each wait method makes its own TaskCompletionSource and
 * attaches one-shot handlers that detach themselves when they fire. Some wait methods finish at
 * once with a null result when there is nothing to wait for.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;

namespace prilalix.Common.Controls
{
    public static class PopupExtensions
    {
        public static Task<object> WaitForOpenChangedAsync(this Popup popup)
        {
            var tcs = new TaskCompletionSource<object>();
            // A null popup gives a task that has already finished with null.
            if (popup == null)
            {
                tcs.TrySetResult(null);
                return tcs.Task;
            }

            EventHandler<object> ceh = null;
            EventHandler<object> oeh = null;
            // Whichever of Closed or Opened fires first sets the result, because TrySetResult
            // ignores any later call.
            ceh = (s, e) => { popup.Closed -= ceh; tcs.TrySetResult(e); };
            popup.Closed += ceh;
            oeh = (s, e) => { popup.Opened -= oeh; tcs.TrySetResult(e); };
            popup.Opened += oeh;

            return tcs.Task;
        }

        public static Task<object> WaitForOpenedAsync(this Popup popup)
        {
            var tcs = new TaskCompletionSource<object>();
            // If the popup is already open, no handler is attached and the result is null rather
            // than event arguments.
            if (popup == null || popup.IsOpen)
            {
                tcs.TrySetResult(null);
                return tcs.Task;
            }

            EventHandler<object> ceh = null;
            ceh = (s, e) => { popup.Opened -= ceh; tcs.TrySetResult(e); };
            popup.Opened += ceh;

            return tcs.Task;
        }

        public static Task<object> WaitForClosedAsync(this Popup popup)
        {
            var tcs = new TaskCompletionSource<object>();
            // Same shortcut as above: a popup that is already closed gives a finished task.
            if (popup == null || !popup.IsOpen)
            {
                tcs.TrySetResult(null);
                return tcs.Task;
            }

            EventHandler<object> ceh = null;
            ceh = (s, e) => { popup.Closed -= ceh; tcs.TrySetResult(e); };
            popup.Closed += ceh;

            return tcs.Task;
        }

        public static void ArrangeSize(this Popup popup, Windows.Foundation.Size size)
        {
            if (popup == null)
                return;
            // Only a FrameworkElement child is resized; a null or other child leaves the call
            // without effect.
            var element = popup.Child as FrameworkElement;
            if (element != null)
            {
                element.Width = size.Width;
                element.Height = size.Height;
            }
        }

    }
}
