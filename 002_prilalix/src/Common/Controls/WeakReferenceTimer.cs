/*
 * Schedules one-shot callbacks to a source held only by weak reference, so the timer does not keep
 * that source alive. Each scheduling, made by setting Interval or calling Wake, fires OnTimer
 * once, and OnTimer forwards to the source's OnTick; nothing here re-arms the timer afterward.
 * Auto-run timers start at construction and ignore Wake and Sleep, while others start stopped and
 * are driven by Wake and Sleep. Once the source is collected, or an auto-run timer fires while
 * disabled, the underlying timer is disposed for good.
 */
using System;
using System.Threading;
using Windows.System.Threading;
using Windows.UI.Xaml;

namespace prilalix.Common.Controls
{
    public class WeakReferenceTimer : IDisposable
    {
        public WeakReferenceTimer(IWeakTimerEvent source, TimeSpan span, bool is_auto_run)
        {
            WeakSource = new WeakReference<IWeakTimerEvent>(source);
            // Created inert: an infinite due time and period mean no callback until Change is
            // called.
            timer_ = new System.Threading.Timer(OnTimer, this, Timeout.Infinite, Timeout.Infinite);
            IsAutoRun = is_auto_run;
            if (IsAutoRun)
            {
                Interval = span;
                IsEnabled = true;
            }
            else
            {
                interval_ = span;
            }

        }

        public bool IsAutoRun { get; set; }

        System.Threading.Timer Timer { get { return timer_; } }
        private WeakReference<IWeakTimerEvent> WeakSource { get; set; }
        
        public TimeSpan Interval
        {
            get { return interval_; }
            set
            {
                interval_ = value;
                if (interval_ == Timeout.InfiniteTimeSpan)
                {
                    IsEnabled = false;
                }
                else
                {
                    IsEnabled = true;
                }

                if (timer_ != null)
                {
                    // The period stays infinite, so the timer fires once after the interval;
                    // InfiniteTimeSpan converts to -1 milliseconds, which stops it.
                    timer_.Change(Convert.ToInt32(interval_.TotalMilliseconds), Timeout.Infinite);
                }
            }
        }
        
        private void OnTimer(object state)
        {
            if (!IsEnabled)
            {
                if (IsAutoRun)
                {
                    Stop();
                }
                return;
            }

            IWeakTimerEvent source = null;
            if (!WeakSource.TryGetTarget(out source))
            {
                Stop();
                return;
            }

            source.OnTick(this, null);
        }

        /// <summary>
        /// this timer will work in awake mode
        /// </summary>
        public void Wake()
        {
            // Only a stopped, non-auto-run timer is rescheduled, so repeated Wake calls do not
            // restart a pending countdown.
            if (timer_ == null || IsEnabled || IsAutoRun) return;

            timer_.Change(Convert.ToInt32(interval_.TotalMilliseconds), Timeout.Infinite);

            IsEnabled = true;
        }

        /// <summary>
        /// this timer will not work in sleep mode
        /// </summary>
        public void Sleep()
        {
            if (timer_ == null || IsAutoRun) return;
            timer_.Change(Timeout.Infinite, Timeout.Infinite);

            IsEnabled = false;
        }

        public bool IsEnabled { get; set; }

        private void Stop()
        {
            if (timer_ == null)
            {
                return;
            }

            IsEnabled = false;

            // After disposal timer_ is null, so Interval, Wake and Sleep no longer schedule
            // anything.
            timer_.Change(Timeout.Infinite, 0);
            
            timer_.Dispose();
            timer_ = null;
        }

        private bool disposed;
        private System.Threading.Timer timer_;
        private TimeSpan interval_;

        /// <summary>
        /// 析构函数
        /// </summary>
        ~WeakReferenceTimer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
       protected virtual void Dispose(bool disposing)
       {
            // The flag turns repeated Dispose calls into no-ops.
            if (disposed)
            {
                return;
            }

            if (timer_ != null)
            {
                timer_.Dispose();
                timer_ = null;
            }
            disposed = true;
        }
    }
}
