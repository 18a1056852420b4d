/*
 * Schedules a refresh of the user's star coin balance so that about five minutes pass between
 * refreshes. A single timer is armed for one shot. Its callback stamps the refresh time and asks
 * the users helper to fetch the balance, and the next refresh is scheduled only when a start
 * method is called again. Stopping or disposing releases the timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using prilalix.Service.Helpers;

namespace prilalix.Service
{
    public class StarCoinManager : IDisposable
    {
        public void StartCheckNeedUpdateStarCoin()
        {
            DateTime start_time;
            if (last_update_time == null)
            {
                start_time = DateTime.Now;
                last_update_time = start_time;
            }
            else
            {
                start_time = last_update_time.GetValueOrDefault();
            }

            // The delay is what remains of the 300 s interval since the last refresh: 120 s ago
            // gives 300 - 120 = 180, and 400 s ago gives -100, clamped to 0 so the timer fires at
            // once. On the first call the stamp is set to now, so the wait is the full 300 s.
            // Convert.ToInt32 rounds the elapsed seconds to the nearest whole number.
            double interval = (DateTime.Now - start_time).TotalSeconds;
            int timeout = update_interval - Convert.ToInt32(interval);
            if (timeout < 0)
            {
                timeout = 0;
            }
            StartCheckNeedUpdateStarCoinWithSeconds(timeout);
        }

        public void StartCheckNeedUpdateStarCoinWithSeconds(int seconds)
        {
            // try create the timer
            if (timer_ == null)
            {
                // Do not start timer
                timer_ = new System.Threading.Timer(OnTimerCallback, this, Timeout.Infinite, Timeout.Infinite);
            }
            // timer shoud trigger after the seconds
            timer_.Change(TimeSpan.FromSeconds(seconds), Timeout.InfiniteTimeSpan);
        }

        public void StopUpdateStartCoin()
        {
            if (timer_ != null)
            {
                timer_.Change(Timeout.Infinite, Timeout.Infinite);
                timer_.Dispose();
                timer_ = null;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread. The stamp is taken before the fetch, so
        /// the next computed delay counts from this refresh.
        /// </summary>
        public void OnTimerCallback(object state)
        {
            last_update_time = DateTime.Now;
            Debug.WriteLine("TimerCallback, update star coin");
            // Update the star coin & amount
            UsersHelper.InvokeGetUserStarCoin();
        }

        #region IDisposable

        ~StarCoinManager()
        {
            Dispose(false);
        }

        #region implement
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes any second call return at once.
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
        #endregion implement

        #endregion IDisposable

        #region fields
        private DateTime? last_update_time = null;
        private System.Threading.Timer timer_;
        private int update_interval = 5 * 60;
        private bool disposed = false;
        #endregion fields
    }
}
