/*
 * Turns the picker's Completed event into a task that finishes with that event's arguments, so
 * callers can await the picker instead of subscribing themselves.
 */
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;

namespace prilalix.Common.Controls
{
    public static class PhotoHubPickerExtensions
    {
        public static Task<PhotoHubPickerCompletedEventArgs> WaitForCompletedAsync(this PhotoHubPicker picker)
        {
            var tcs = new TaskCompletionSource<PhotoHubPickerCompletedEventArgs>();

            TypedEventHandler<object, PhotoHubPickerCompletedEventArgs> ceh = null;
            // The handler detaches itself first, so each call reacts to only one Completed event.
            ceh = (s, e) => { picker.Completed -= ceh; tcs.TrySetResult(e); };
            picker.Completed += ceh;

            return tcs.Task;
        }
    }

}
