// Stands in for ContinuousAutoFocus of the VideoEffects library (camera helpers for Windows Phone 8.1;
// not served by the package registry here): keeps the camera refocusing while a barcode is being
// looked for. Until BarcodeFound is set it asks the focus control to focus again every second; once
// set, focus is left where it is. Dispose stops it.
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Media.Devices;

namespace VideoEffects
{
    public sealed class ContinuousAutoFocus : IDisposable
    {
        private static readonly TimeSpan Interval = TimeSpan.FromSeconds(1);

        private readonly FocusControl focus_;
        private readonly CancellationTokenSource stop_ = new CancellationTokenSource();

        private ContinuousAutoFocus(FocusControl focus)
        {
            focus_ = focus;
        }

        public bool BarcodeFound { get; set; }

        public static Task<ContinuousAutoFocus> StartAsync(FocusControl focus)
        {
            var auto_focus = new ContinuousAutoFocus(focus);
            if (focus.Supported)
            {
                var ignored = auto_focus.RunAsync();
            }
            return Task.FromResult(auto_focus);
        }

        public void Dispose()
        {
            stop_.Cancel();
        }

        private async Task RunAsync()
        {
            try
            {
                while (!stop_.IsCancellationRequested)
                {
                    if (!BarcodeFound)
                    {
                        await focus_.FocusAsync();
                    }
                    await Task.Delay(Interval, stop_.Token);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception)
            {
                // The camera was closed under us: there is nothing left to focus.
            }
        }
    }
}
